using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace Pazinga
{
    /// <summary>
    /// Define a Fighter.
    /// </summary>
    public class Fighter : WarObject
    {
        private int missleCount;
        private float Speed { get; set; }
        public int MissleCount
        {
            get { return missleCount; }
            set { missleCount = value; }
        }

        public int Width { get; set; }
        public int Height { get; set; }

        public Rectangle Area
        {
            get
            {
                return new Rectangle((int)X, (int)Y, Width, Height);
            }
        }

        public Missle MissleType { get; set; }

        /// <summary>
        /// The speed is the number of pixels subtracted from X each frame, so a negative value
        /// moves right. w and h size the hit box.
        /// </summary>
        public Fighter(float speed, int w,int h)
        {
            Height = h;
            Width = w;
            missleCount = 3;
            Speed = speed;
            X = 850;
            int seed = DateTime.Now.Millisecond;
            // Y is between 50 and 149. It is seeded from the clock's millisecond, and the loop
            // then spins until that changes, so fighters made in a row get different seeds.
            Y = new Random(seed).Next(50,150);
            while (DateTime.Now.Millisecond == seed) ;//This second fix will fix a bug where the y is the same for all instances
            if (speed < 0)
                X = -50;//this fixes the drawing light flicker the moment a fighter is created.
            this.MissleType = Missle.M1;
            this.alive = true;
        }

        //Call this method to update the position
        public void update()
        {
            X -= Speed;
            // While off-screen left the count is held at 1, so once X drops below 0 the starting 3
            // are replaced. A fighter wrapped to -200 re-enters with exactly one missile.
            if (this.x < 0)
            {
                this.missleCount = 1;//Se we can se him lunch missl who came to us 
            }
        }

        //Call this method to draw
        public void DrawFighter(SpriteBatch sp, Texture2D Tex)
        {
            sp.Draw(Tex, Position,Color.White );
        }
    }
}
