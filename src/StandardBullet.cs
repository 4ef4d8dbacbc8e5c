/*
 * A bullet that flies straight along the gun's front direction at speed 2.5 and is stopped and
 * hidden once it is outside the world bounds.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    public class StandardBullet : BulletParent
    {
        public StandardBullet(XNACS1PrimitiveSet allObjects): base(allObjects)
        {
            Color = Color.Red;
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

        }

        public override void Update()
        {
            // The bounds check runs before base.Update, so a bullet that has left the world is
            // hidden before the shared update runs.
            bool collide = XNACS1Lib.XNACS1Base.World.OutsideWorldBound(this);
            if (collide)
            {
                
                ShouldTravel = false;
                RemoveFromAutoDrawSet();

            }
            base.Update();
        }
    }
}
