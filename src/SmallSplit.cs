/*
 * Defines a small, slow enemy that dies from a single bullet hit, with per-theme looks and an
 * associated flag that callers can set.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    class SmallSplit : Enemy
    {
        private bool associated;

        public SmallSplit(Vector2 v, XNACS1PrimitiveSet allObjects) : base(v,allObjects)
        {
            Radius = 1.4f;
            Speed = .55f;
            pointValue = 5;
            Texture = "dreamwars-enemy1";
        }

        public override bool Update(Hero[] ourHero)
        {
            return base.Update(ourHero);
        }

        /// <summary>
        /// On a hit, both the enemy and the bullet are removed and false is returned; a miss
        /// returns true and changes nothing.
        /// </summary>
        public override bool BulletCollide(BulletParent bullet)
        {
            if(Collided(bullet))
            {
                Destroy();
                bullet.Kill();
                return false;
            }
            return true;
        }
        public override void changeTexture(int type)
        {
            // Types 1 to 4 choose a theme. Type 1 changes only the texture, so colours from an
            // earlier theme stay, and any other value changes nothing.
            if (type == 1)
                Texture = "dreamwars-enemy1";
            else if (type == 2)
            {
                Texture = "Fantasy/Splitter-Fantasy";
                Color = Color.Violet;
                Color2 = Color.Thistle;
            }
            else if (type == 3)
            {
                Texture = "SciFi/Splitter-SciFi";
                Color = Color.SaddleBrown;
                Color2 = Color.Peru;
            }
            else if (type == 4)
            {
                Texture = "Horror/Splitter-Horror";
                Color = Color.SaddleBrown;
                Color2 = Color.Red;
            }
        }
        public override int GetEType()
        {
            return 4;
        }
        public bool isAssociated()
        {
            return associated;
        }
        /// <summary>
        /// Only ever sets the flag; nothing in this class clears it.
        /// </summary>
        public void setAssociated()
        {
            associated = true;
        }
    }
}
