/*
 * A tank shell, created at a cannon mouth and rising 20 pixels per Update until the game removes
 * it above y -30 or when it hits a fighter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Pazinga
{
    public class TankFire : WarObject
    {
       
        private float health;



        public TankFire(Vector2 position)
        {
            X = position.X;
            Y = position.Y;
        }

        public void Update()
        {
            Y -= 20;
        }

        public float Health
        {
            get { return health; }
            set { health = value; }
        }

        public void DrawTankFire(SpriteBatch sp, Texture2D Tex)
        {
            sp.Draw(Tex , Position,Color.White );
        }
    }
}
