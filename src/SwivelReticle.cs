/*
 * Places a small reticle 5 units from the gun. It points along the right stick when the stick is
 * tilted and along the gun's facing when the stick rests at zero.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace FinalProject
{
    public class SwivelReticle : ReticleParent
    {
        public SwivelReticle(XNACS1PrimitiveSet allObjects)
            : base(allObjects)
        {
            this.Radius = 0.4f;
        }

        public override void Update(WeaponParent gun, GamePadState controller, Hero ourHero)
        {
            base.Update(gun, controller, ourHero);
            if (controller.ThumbSticks.Right.Length() > 0)
            {
                Vector2 rightV = controller.ThumbSticks.Right;
                // Normalizing keeps the distance at 5 for any tilt. For example, a half push of
                // (0.5, 0) becomes (1, 0), which puts the reticle 5 units to the right.
                rightV.Normalize();

                this.Center = gun.Center + (5*rightV);
            }
            else
            {
                this.Center = gun.Center + (5*gun.FrontDirection);

            }
                
        }
    }
}
