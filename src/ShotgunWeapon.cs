/*
 * Fires six-bullet volleys from a pool of 60 while the right thumbstick is pushed, then waits out
 * a cooldown, and keeps the pool updated and themed. Update runs the base weapon update before the
 * cooldown and firing.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


namespace FinalProject
{
    public class ShotgunWeapon : WeaponParent
    {
        /// <summary>
        /// numBullets must stay a multiple of 6, because the volley loop indexes up to bulletNumber
        /// + 5 and the wrap test checks only for equality; 60 gives exactly 10 volleys before
        /// reuse.
        /// </summary>
        const int numBullets = 60,
                  timeBetweenShots = 18;

        ShotgunBullet[] bullets;
        int shotTimer,
            bulletNumber;

        public ShotgunWeapon(XNACS1PrimitiveSet allObjects) : base(allObjects)
        {
            bullets = new ShotgunBullet[numBullets];
            bulletNumber = 0;
            for (int i = 0; i < numBullets; i++)
            {
                bullets[i] = new ShotgunBullet(allObjects);
            }
            weaponReticle = new SwivelReticle(allObjects);
        }

        public override void Update(Hero ourHero, GamePadState controller)
        {
            base.Update(ourHero, controller);

            // With timeBetweenShots 18 the counter needs 18 frames to reach zero, so volleys come
            // every 19 frames.
            if (shotTimer == 0)
            {
                if (controller.ThumbSticks.Right.Length() > 0)
                {
                    XNACS1Base.PlayACue("General/SpreadShot");
                    // Each volley fires six consecutive pool slots; for example, slots 54 to 59
                    // fire, then bulletNumber goes from 60 back to 0.
                    for (int i = bulletNumber; i < bulletNumber + 6; i++)
                    {
                        bullets[i].Fire(this);
                    }
                    bulletNumber += 6;
                    shotTimer = timeBetweenShots;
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
            // Only bullets in the draw set are updated.
            for (int i = 0; i < numBullets; i++)
            {
                if (bullets[i].inDrawSet)
                {
                    bullets[i].Update();
                }
            }
        }

        public override BulletParent[] GetBullets()
        {
            return bullets;
        }

        public override string WType()
        {
            return "Shotgun";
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
