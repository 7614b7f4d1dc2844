/*
 * Base for fighters, missiles, shells and the tank, holding a float position read and written
 * through X and Y, and an alive flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
namespace Pazinga
{
    //The base class of all other game objects
    //Containse generic and game required methods
    public class WarObject
    {

        protected float x;
        protected float y;
        /// <summary>
        /// Written only by subclasses or Die; Alive exposes it read-only.
        /// </summary>
        protected bool alive;


        public bool Alive {
            get { return alive; }
        }
        public float X
        {
            get
            {
                return x;
            }

            set
            {
                x = value;
            }
        }

        public float Y
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
            }
        }

        /// <summary>
        /// Built fresh from X and Y on each read, so changing the returned vector does not move the
        /// object.
        /// </summary>
        public Vector2 Position
        {
            get { return new Vector2(X, Y); }
        }

        public void Die()
        {
            alive = false;
        }
    }
}
