/*
 * Fires RicochetBullets from a fixed pool of 30, reusing them in round-robin order while the right
 * thumbstick is pushed in any direction. It updates only the bullets that are currently shown.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
   public class RicochetWeapon : WeaponParent
    {
        

        private const int numBullets = 30;
        private const int timeBetweenShots = 4;


        private RicochetBullet[] bullets;


        /// <summary>
        /// shotTimer starts at 0, so the first push fires at once. After a shot it is set to 4 and
        /// drops by one per Update, so a held stick fires on every fifth call.
        /// </summary>
        private int shotTimer;
        private int bulletNumber;

        public RicochetWeapon(XNACS1PrimitiveSet allObjects)
            : base(allObjects)
        {
            bullets = new RicochetBullet[numBullets];
            bulletNumber = 0;
            for (int i = 0; i < numBullets; i++)
            {
                bullets[i] = new RicochetBullet(allObjects);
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
                    XNACS1Lib.XNACS1Base.PlayACue("General/BounceShot");
                    bullets[bulletNumber].Fire(this);

                    shotTimer = timeBetweenShots;
                    bulletNumber++;
                    // Wrapping means the 31st shot refires bullet 0 whether or not it is still in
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
        /// Returns the pool array itself, which CollisionManager scans to test the shown bullets
        /// against enemies.
        /// </summary>
        public override BulletParent[] GetBullets()
        {
            return bullets;
        }

        public override string WType()
        {
            return "Ricochet";
        }

        /// <summary>
        /// Forwards the theme number to every bullet in the pool, shown or not.
        /// </summary>
        public override void changeTexture(int type)
        {
            for (int i = 0; i < numBullets; i++)
            {
                bullets[i].changeTexture(type);
            }
        }


    }
}
