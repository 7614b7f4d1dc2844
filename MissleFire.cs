/*
 * A fighter's missile, placed at the point it is given and moving 10 pixels per Update; the game
 * removes it past y 500 or when it hits the tank.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Pazinga
{
    public class MissleFire : WarObject
    {

        private float health;
     

        

        public MissleFire(Vector2 vec)
        {
            X = vec.X;
            Y = vec.Y;
        }

        public void Update()
        {
            // Positive Y is down the screen, so the missile falls toward the tank.
            Y += 10;
        }

        public Vector2 Position
        {
            get { return new Vector2(X, Y);}
        }

        public float Health
        {
            get { return health; }
            set { health = value; }
        }

        public void DrawMissleFire(SpriteBatch sp, Texture2D Tex)
        {
            sp.Draw(Tex, Position, Color.White );
        }
    }
}
