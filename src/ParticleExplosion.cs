/*
 * Models one short-lived explosion particle that shrinks, slows and flickers in colour. A particle
 * starts hidden and appears on its first Update. Each Update shrinks the radius, slows the
 * particle and reports whether it has died. resetParticles reinitializes a particle so a caller
 * can reuse it instead of creating a new one.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    public class ParticleExplosion : XNACS1Circle
    {
        private int mTimeLeft;
        private float mDeltaRadius;
        private float mAcceleration;
        private Color mColor;
        private Color EColor, EColor2;

        public ParticleExplosion(Vector2 center, Vector2 velocity, float radius, float explosionSize) : base(center, radius)
        {
            Velocity = velocity;
            ShouldTravel = true;
            mColor = new Color((byte)XNACS1Base.RandomFloat(0, 255), (byte)XNACS1Base.RandomFloat(0, 255), (byte)XNACS1Base.RandomFloat(0, 255), (byte)255);
            Color = mColor;
            RemoveFromAutoDrawSet();
            mAcceleration = XNACS1Base.RandomFloat(0.05f, 0.2f);
            Speed = XNACS1Base.RandomFloat(explosionSize, explosionSize + 0.5f);
            // The lifetime is 20 to 30 frames, and mDeltaRadius spreads the radius over that span.
            // For example, radius 1 with lifeTime 25 shrinks by 0.04 per frame and reaches about
            // zero when the timer runs out.
            float lifeTime = XNACS1Base.RandomFloat(0.5f, 0.75f) * 40;
            mTimeLeft = (int)lifeTime;
            mDeltaRadius = radius / lifeTime;
        }
        public bool Update()
        {
            if (IsInAutoDrawSet() == false)
            {
                AddToAutoDrawSet();    //shows up
            }
            Radius -= mDeltaRadius;
            mTimeLeft--;

            // Speed drops by mAcceleration each frame. Once it is at or below 0.05, the timer is
            // forced to -1, so death comes from whichever runs out first, slowing or the timer.
            // The last subtraction can push Speed below zero, e.g. 0.06 minus 0.2.
            if (Speed > 0.05)
            {
                Speed -= mAcceleration;
            }
            else if (Speed <= 0.05)
            {
                mTimeLeft = -1;
            }
            
            if(HasDied())
            {
                RemoveFromAutoDrawSet();
            }
            // Takes the base colour plus 15% of the current one at alpha 55, and moves it a
            // quarter of the way toward a fresh random colour, so the particle flickers every
            // frame.
            Color = Color.Lerp(new Color((byte)(Color.R * .15f + mColor.R), (byte)(Color.G * .15f + mColor.G), (byte)(Color.B * .15f + mColor.B), (byte)55), new Color((byte)XNACS1Base.RandomFloat(0, 255), (byte)XNACS1Base.RandomFloat(0, 255), (byte)XNACS1Base.RandomFloat(0, 255), (byte)255), .25f);

            // A new random angle each frame adds to the flicker.
            RotateAngle = XNACS1Base.RandomFloat(-90, 90);

            return HasDied();
        }
        public bool HasDied()
        {
            return (mTimeLeft < 0);
        }
        /// <summary>
        /// Does not re-add the particle to the draw set; its next Update does that.
        /// </summary>
        public void resetParticles(Enemy e, Vector2 centerR, Vector2 velocityR, float radiusR, float ExplosionSize)
        {
            EColor = e.Color;
            EColor2 = e.Color2;
            Center = centerR;
            Velocity = velocityR;
            Radius = radiusR;
            ShouldTravel = true;
            mAcceleration = XNACS1Base.RandomFloat(0.05f, 0.2f);
            Speed = XNACS1Base.RandomFloat(ExplosionSize, ExplosionSize + 0.5f);
            float lifeTime = XNACS1Base.RandomFloat(0.5f, 0.75f) * 40;
            mTimeLeft = (int)lifeTime;
            mDeltaRadius = Radius / lifeTime;
            mColor = new Color((byte)XNACS1Base.RandomFloat(0, 255), (byte)XNACS1Base.RandomFloat(0, 255), (byte)XNACS1Base.RandomFloat(0, 255), (byte)255);
            Color = mColor;
        }
    }
}
