/*
 * Keeps a pooled bullet: a textured circle plus an undrawn rectangle that spans from last update's
 * position to the current one, so collisions cover the path swept between updates. The bullet
 * starts hidden; AddToAutoDrawSet activates it and resets the trail start. An inactive bullet is
 * parked at (-100, -100) with a zero-length trail. Subclasses move it in Fire and must call
 * base.Update each update to refresh the trail.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    public class BulletParent : XNACS1Circle
    {
        /// <summary>
        /// Used only for hit tests; it is taken out of the auto-draw set at creation and again on
        /// every update.
        /// </summary>
        private XNACS1Rectangle updateTrail;

        
        /// <summary>
        /// Center at the end of the previous update; it is the trail's start point.
        /// </summary>
        private Vector2 lastPos;
        public bool inDrawSet;

        //constructor
        public BulletParent(XNACS1PrimitiveSet allObjects)
        {
            inDrawSet = false;
            this.RemoveFromAutoDrawSet();

            // Radius 0.6 makes the trail 1.2 wide in the SetEndPoints call.
            this.Radius = 0.6f; //bullet size
            //Bullet Type
            this.Texture = "dreamwars_bullet";

            allObjects.AddToSet(this);

            // Zero-width placeholder until the first SetEndPoints call reshapes it.
            updateTrail = new XNACS1Rectangle(this.Center, 0.0f, 1.0f);
            allObjects.AddToSet(updateTrail);
            updateTrail.RemoveFromAutoDrawSet();

            lastPos = this.Center;
        }

        public virtual void Update()
        {
            if (!inDrawSet)
            {
                // Inactive bullets are parked off-world. Resetting lastPos collapses the trail to
                // a point there as well, so neither shape can hit anything on screen.
                this.CenterX = -100;
                this.CenterY = -100;
                lastPos = this.Center;
            }



            updateTrail.RotateAngle = this.RotateAngle;
            updateTrail.FrontDirection = this.FrontDirection;
            updateTrail.SetEndPoints(lastPos, this.Center, this.Radius * 2);
            // Adds 0.5 to the Width that SetEndPoints has just set, slightly enlarging the hit
            // area.
            updateTrail.Width += 0.5f;
            updateTrail.RemoveFromAutoDrawSet();

            // Saved only after the trail is built, so the next update's trail covers this update's
            // movement.
            lastPos = this.Center;
        }

        public virtual void Fire(WeaponParent gun)
        {
            // Only copies the gun's facing; subclasses set position, velocity and activation.
            this.FrontDirection = gun.FrontDirection;
        }

        public virtual void Kill()
        {
            // Just hides the bullet; it stays in allObjects so it can be fired again.
            this.RemoveFromAutoDrawSet();
        }
        public virtual int Type()
        {
            return 0;
        }

        public override void AddToAutoDrawSet()
        {
            base.AddToAutoDrawSet();
            // Without this reset, the first trail after firing would stretch from the parked spot
            // at (-100, -100) to the gun.
            lastPos = this.Center;
            inDrawSet = true;
        }

        public override void RemoveFromAutoDrawSet()
        {
            base.RemoveFromAutoDrawSet();
            inDrawSet = false;
        }

        protected override void DrawPrimitive()
        {

            base.DrawPrimitive();
        }

        public override bool Collided(XNACS1Primitive otherPrimitive)
        {
            // A hit on either the circle or the swept trail counts.
            if (base.Collided(otherPrimitive))
            {
                return true;
            }
            if (updateTrail.Collided(otherPrimitive))
            {
                return true;
            }
            return false;
        }

        public void changeTexture(int type)
        {
            // Types 1, 3 and 4 share one texture; other values leave it unchanged.
            if (type == 1)
            {
                Texture = "dreamwars_bullet";
            }
            else if (type == 2)
            {
                Texture = "Hero/HeroShot-Fantasy";
            }
            else if (type == 3)
            {
                Texture = "dreamwars_bullet";
                
            }
            else if (type == 4)
            {
                Texture = "dreamwars_bullet";
                
            }

        }
    }
}
