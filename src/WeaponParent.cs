/*
 * Base class for the hero's weapons. It follows the hero, updates an aiming reticle and turns to
 * face the right stick. Its other virtual members do nothing or return null or an empty string
 * until a subclass overrides them.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace FinalProject
{
    public class WeaponParent : XNACS1Circle
    {
        /// <summary>
        /// Update and Disable here both use it, so a subclass that keeps those methods must assign
        /// a reticle first.
        /// </summary>
        protected ReticleParent weaponReticle;

        public WeaponParent(XNACS1PrimitiveSet allObjects)
        {
            Radius = 0.4f;
            // Starts hidden but is still added to the shared set.
            RemoveFromAutoDrawSet();
            allObjects.AddToSet(this);
        }

        public virtual void Update(Hero ourHero, GamePadState controller)
        {
            Center = ourHero.Center;
            weaponReticle.Update(this, controller, ourHero);
            GamePadThumbSticks sticks = controller.ThumbSticks;
            // Normalizing only a non-zero stick avoids dividing by zero; with the stick released,
            // the weapon keeps its last direction.
            if (sticks.Right.Length() > 0)
            {
                Vector2 virtualLookDirection = controller.ThumbSticks.Right;
                virtualLookDirection.Normalize();
                FrontDirection = virtualLookDirection;
            }
        }
        
        public virtual void UpdateBullets()
        {

        }

        public virtual void Disable()
        {
            RemoveFromAutoDrawSet();
            weaponReticle.RemoveFromAutoDrawSet();
        }

        public virtual void Fire(Hero ourHero)
        {

        }


        public virtual BulletParent[] GetBullets()
        {
            return null;
        }

        public virtual string WType()
        {
            return "";
        }

        public virtual void returnToInactive(BulletParent theBullet)
        {

        }

        public virtual void changeTexture(int type)
        {

        }
    }
}
