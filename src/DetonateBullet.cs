/*
 * A bullet that flies straight from the gun and, when Kill is called on a hit, stops and grows
 * into an explosion. During the explosion, each Update adds 0.3 to the radius for 15 frames,
 * taking it from 0.6 to 0.6 + 15 × 0.3 = 5.1, and then hides it. Leaving the world bounds also
 * stops and hides the bullet.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    public class DetonateBullet : BulletParent
    {
        const int explodeNum = 15;
        bool explode;
        int explodeCounter;

        public DetonateBullet(XNACS1PrimitiveSet allObjects): base(allObjects)
        {
            Color = Color.Red;
            explode = false;
        }

        public override void Fire(WeaponParent gun)
        {
            base.Fire(gun);

            Center = gun.Center;

            //Set the direction and speed of the bullet.
            Velocity = gun.FrontDirection;
            Speed = 2.5f;
            ShouldTravel = true;
            //Add the bullet to the draw set
            AddToAutoDrawSet();

            // Fire restores the starting radius and clears explode, so a bullet reused after an
            // explosion starts small again.
            Radius = 0.6f;
            explode = false;
            Texture = "hero/HeroShotBullet-Horror";
        }

        public override void Update()
        {
            if (explode)
            {
                if (explodeCounter > 0)
                {
                    Radius += 0.3f;
                    explodeCounter--;
                }
                else
                {
                    RemoveFromAutoDrawSet();
                }
            }

            bool collide = XNACS1Lib.XNACS1Base.World.OutsideWorldBound(this);
            if (collide)
            {
                ShouldTravel = false;
                RemoveFromAutoDrawSet();
            }
            base.Update();
        }

        public override void Kill()
        {
            //On a hit the bullet stops and grows into an explosion instead of vanishing.
            if (!explode)
            {
                // The guard keeps later hits during the explosion from restarting the counter.
                explode = true;
                explodeCounter = explodeNum;
                ShouldTravel = false;
                Texture = "Hero/HeroShot-Horror";
            }
        }
    }
}
