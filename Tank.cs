/*
 * Holds the tank's left and right cannon ammo counts; the game spends one per shot and ends once
 * both reach zero with no shell in flight.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Pazinga
{
    public class Tank : WarObject
    {
        private int LeftCannonFires, RightCannonFires;

        public int LeftFireCount
        {
            get { return this.LeftCannonFires; }
            set { this.LeftCannonFires = value; }
        }

        public int RightFireCount
        {
            get { return this.RightCannonFires; }
            set { this.RightCannonFires = value; }
        }

        /// <summary>
        /// The sum of both sides, so the starting 5 and 5 reads 10.
        /// </summary>
        public int RemainAmmo
        {
            get { return this.LeftCannonFires + this.RightCannonFires; }
        }

        public Tank()
        {
            LeftCannonFires = 5;
            RightCannonFires = 5;
        }

        /// <summary>
        /// Adds the amount to each side, so a kill worth 3 gives 6 more shots in all.
        /// </summary>
        public void AddAmmo(int AmmoCount)
        {
            LeftCannonFires += AmmoCount;
            RightCannonFires += AmmoCount;

        }
    }
}
