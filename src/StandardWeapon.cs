/*
 * Fires StandardBullets from a pool of 30 in round-robin order while the right thumbstick is
 * pushed in any direction. Each frame it updates only the bullets that are shown.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
   public class StandardWeapon : WeaponParent
    {
        private const int timeBetweenShots = 5;
        private const int numBullets = 30;

        private StandardBullet[] bullets;

        /// <summary>
        /// shotTimer starts at 0, so the first push fires at once. After a shot it is set to 5 and
        /// drops by one per Update, so a held stick fires on every sixth call.
        /// </summary>
        private int shotTimer;
        private int bulletNumber;

        public StandardWeapon(XNACS1PrimitiveSet allObjects)
            : base(allObjects)
        {
            bullets = new StandardBullet[numBullets];
            for (int i = 0; i < numBullets; i++)
            {
                bullets[i] = new StandardBullet(allObjects);
            }

            weaponReticle = new SwivelReticle(allObjects);
        }

        public override void Update(Hero ourHero, GamePadState controller)
        {
            base.Update(ourHero, controller);

            if (shotTimer == 0)
            {
                if (controller.ThumbSticks.Right.Length() > 0)
                {
                    XNACS1Lib.XNACS1Base.PlayACue("General/StandardShot");
                    // Each bullet copies this weapon's center and front direction in its Fire.
                    bullets[bulletNumber].Fire(this);

                    shotTimer = timeBetweenShots;
                    bulletNumber++;
                    // Wrapping to 0 refires the oldest bullet whether or not it is still in
                    // flight.
                    if (bulletNumber == numBullets)
                    {
                        bulletNumber = 0;
                    }
                }
            }
            else
            {
                shotTimer--;
            }
        }

        public override void UpdateBullets()
        {
            for (int i = 0; i < numBullets; i++)
            {
                if (bullets[i].inDrawSet)
                {
                    bullets[i].Update();
                }
            }
        }

        /// <summary>
        /// Hands out the pool array itself, which CollisionManager scans each frame.
        /// </summary>
        public override BulletParent[] GetBullets()
        {
            return bullets;
        }

        public override string WType()
        {
            return "Standard";
        }

        public override void changeTexture(int type)
        {
            for (int i = 0; i < numBullets; i++)
            {
                bullets[i].changeTexture(type);
            }
        }
    }
}
