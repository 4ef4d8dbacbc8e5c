/*
 * Fires single bullets from a fixed pool of 30 whenever the right thumbstick is pushed, at most
 * once every four frames, and updates and re-themes that pool. Update runs the base weapon update
 * first, then handles the cooldown and picks the next bullet in turn.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


namespace FinalProject
{
    public class RapidFireWeapon : WeaponParent
    {
        /// <summary>
        /// With timeBetweenShots 3 the timer counts down on the three frames after a shot and
        /// reaches 0 on the third, so the next shot comes on the fourth frame.
        /// </summary>
        const int numBullets = 30,
                  timeBetweenShots = 3;

        StandardBullet[] bullets;
        int shotTimer,
            bulletNumber;

        public RapidFireWeapon(XNACS1PrimitiveSet allObjects) : base(allObjects)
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
                    XNACS1Base.PlayACue("General/RapidShot");
                    bullets[bulletNumber].Fire(this);
                    shotTimer = timeBetweenShots;
                    // bulletNumber cycles through the pool, so the 31st shot reuses the first
                    // bullet whether or not it is still in flight.
                    bulletNumber++;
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
            // Only bullets in the draw set are updated, so idle pool entries cost just the check.
            for(int i = 0; i < numBullets; i++)
            {
                if(bullets[i].inDrawSet)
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
            return "RapidFire";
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
