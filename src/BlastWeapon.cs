/*
 * Holds a pool of 60 blast bullets. Fire only records the hero's position and arms the weapon.
 * Each later Update releases four bullets at that position until the pool is spent, then rearms.
 * Update also advances every bullet each frame, released or not.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    public class BlastWeapon : WeaponParent
    {
        /// <summary>
        /// Must stay a multiple of four: Update releases four bullets per frame and checks for the
        /// end only between frames, so 60 gives 15 full frames and any other count would index past
        /// the array.
        /// </summary>
        private const int numBullets = 60;

        private BlastBullet[] bullets;
        private int bulletNumber;
        private Vector2 blastPosition;
        private bool canExplode;

        public BlastWeapon(XNACS1PrimitiveSet allObjects) : base(allObjects)
        {
            bullets = new BlastBullet[numBullets];
            float xTransform = 0;
            for (int i = 0; i < numBullets; i++)
            {
                // Bullet i receives 0.33 times (i + 1), so the values run from 0.33 for the first
                // bullet to 19.8 for the last.
                xTransform += 0.33f;
                bullets[i] = new BlastBullet(xTransform, allObjects);
            }
            bulletNumber = 0;
            canExplode = false;
        }

        /// <summary>
        /// Does not call base.Update, which would use weaponReticle; this class never assigns one.
        /// </summary>
        public override void Update(Hero ourHero, GamePadState controller)
        {
            // Finishing takes its own frame: after the 15th releasing frame, the next call only
            // resets and releases nothing.
            if(bulletNumber == numBullets)
            {
                bulletNumber = 0;
                canExplode = false;
            }
            else if (canExplode == true)
            {
                for (int a = 0; a < 4; a++) //Four Bullets are shot per frame
                {
                    bullets[bulletNumber].Explode(blastPosition);
                    bulletNumber++;
                }
            }

            for (int i = 0; i < numBullets; i++)
            {
                bullets[i].Update();
            }

        }

        public override void Fire(Hero ourHero)
        {
            XNACS1Base.PlayACue("General/BurstShot");
            blastPosition = ourHero.Center;
            canExplode = true;
        }

        /// <summary>
        /// Does not call base.Disable, which would hide a reticle this class never assigns.
        /// </summary>
        public override void Disable()
        {
            bulletNumber = 0;
            RemoveFromAutoDrawSet();
            for (int i = 0; i < numBullets; i++)
                bullets[i].RemoveFromAutoDrawSet();
        }

        public override BulletParent[] GetBullets()
        {
            return bullets;
        }

        public override string WType()
        {
            return "Detonate";
        }

        public override void changeTexture(int type)
        {
            for (int i = 0; i < numBullets; i++)
                bullets[i].changeTexture(type);
        }
    }
}
