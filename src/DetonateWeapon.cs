/*
 * Fires pooled detonate bullets from the hero while the right stick is pushed, at most once every
 * 13 frames, cycling through 30 bullets in ring order. Update handles aiming through the base
 * class and handles firing. UpdateBullets separately advances only the bullets currently drawn, so
 * bullets move only when the caller also calls it.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    public class DetonateWeapon : WeaponParent
    {
        private const int numBullets = 30;
        /// <summary>
        /// After a shot shotTimer is set to 12 and drops by one per Update; a new shot needs it at
        /// 0, so with the stick held shots fire on frames 0, 13, 26 and so on.
        /// </summary>
        private const int timeBetweenShots = 12;

        private DetonateBullet[] bullets;
        private int shotTimer;
        private int bulletNumber;

        public DetonateWeapon(XNACS1PrimitiveSet allObjects) : base(allObjects)
        {
            bullets = new DetonateBullet[numBullets];
            for (int i = 0; i < numBullets; i++)
            {
                bullets[i] = new DetonateBullet(allObjects);
            }
            weaponReticle = new SwivelReticle(allObjects);
        }

        public override void Update(Hero ourHero, GamePadState controller)
        {
            base.Update(ourHero, controller);
            // shotTimer starts at 0, so the first push fires at once.
            if (shotTimer == 0)
            {
                if (controller.ThumbSticks.Right.Length() > 0)
                {
                    XNACS1Base.PlayACue("General/StandardShot");
                    bullets[bulletNumber].Fire(this);
                    shotTimer = timeBetweenShots;
                    bulletNumber++;
                    // Wrapping reuses bullet 0 after the 30th shot, even if it is still in flight.
                    if (bulletNumber == numBullets)
                        bulletNumber = 0;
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
                if (bullets[i].inDrawSet == true)
                    bullets[i].Update();
            }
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
