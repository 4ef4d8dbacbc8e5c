/*
 * Keeps a bullet that starts at the gun's centre and moves along the gun's facing at speed 2. It
 * reflects off the world edges until its bounce budget of amountOfReflections runs out. After that
 * it leaves the world and is stopped and hidden for reuse. Each update handles the wall bounce
 * first, then the exit check, then the trail update in the base class.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    public class RicochetBullet : BulletParent
    {
        /// <summary>
        /// Each shot gets exactly one wall bounce.
        /// </summary>
        const int amountOfReflections = 1;
        /// <summary>
        /// Bounces left for the current shot; reset each time the bullet is fired.
        /// </summary>
        protected int bulletLife; //bullet stops bouncing when bulletLife <= 0


        public RicochetBullet(XNACS1PrimitiveSet allObjects)
            : base(allObjects)
        {
            this.Color = Color.Red;
            this.Texture = "Hero/HeroShot-Chaos";
        }

        public override void Fire(WeaponParent gun)
        {
            // Position is set here because base.Fire only copies the gun's facing.
            this.Center = gun.Center;
            base.Fire(gun);
            // The velocity starts as the gun's facing, and Speed then sets its length to 2.
            this.Velocity = gun.FrontDirection;
            this.Speed = 2f;
            this.ShouldTravel = true;
            // The override records the gun position as lastPos, so the first trail starts at the
            // gun.
            AddToAutoDrawSet();

            this.bulletLife = amountOfReflections;
        }

        public override void Update()
        {
            BoundCollideStatus statusW = XNACS1Base.World.CollideWorldBound(this);
            // Once the budget is spent, wall contact is ignored and the bullet flies out of the
            // world.
            if (bulletLife > 0)
            {             
                switch (statusW)
                {
                    case BoundCollideStatus.CollideTop:
                        {
                            // Clamping before the flip keeps the same wall from being detected
                            // again and reversing the bounce.
                            XNACS1Base.World.ClampAtWorldBound(this);
                            this.VelocityY = -this.VelocityY;
                            // One bounce is used, whichever wall was hit.
                            bulletLife--;
                            this.FrontDirection = this.VelocityDirection;
                            break;
                        }
                    case BoundCollideStatus.CollideBottom:
                        {
                            XNACS1Base.World.ClampAtWorldBound(this);
                            this.VelocityY = -this.VelocityY;
                            bulletLife--;
                            this.FrontDirection = this.VelocityDirection;
                            break;
                        }
                    case BoundCollideStatus.CollideLeft:
                        {
                            XNACS1Base.World.ClampAtWorldBound(this);
                            this.VelocityX = -this.VelocityX;
                            bulletLife--;
                            this.FrontDirection = this.VelocityDirection;
                            break;
                        }
                    case BoundCollideStatus.CollideRight:
                        {
                            XNACS1Base.World.ClampAtWorldBound(this);
                            this.VelocityX = -this.VelocityX;
                            bulletLife--;
                            this.FrontDirection = this.VelocityDirection;
                            break;
                        }              
                }
            }
            bool statusO = XNACS1Base.World.OutsideWorldBound(this);
            if (statusO)
            {
                this.ShouldTravel = false;
                RemoveFromAutoDrawSet();
                // Restores the budget for the next use, though Fire also sets it again.
                bulletLife = amountOfReflections;
            }
                

            // Runs last, so the trail ends at the position after any clamp. A bullet hidden just
            // above is parked off-world by the base logic, because inDrawSet is now false.
            base.Update();
       }
    }
}
