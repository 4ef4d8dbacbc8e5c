/*
 * Pooled particle effects. The constructor builds 10000 particles parked at (-100, -100) in
 * mAllParticles. CreateParticles takes particles from the front of that pool, resets them at an
 * enemy's center with a velocity pattern chosen by n, shows them, and moves them to
 * mParticlesInUse. Update advances each in-use particle, returns expired ones to the pool parked
 * off screen, and bounces live ones off the world bounds by clamping them and flipping one
 * velocity component. A particle sits in exactly one of the two lists at a time.
 */
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    public class ParticleSystem
    {
        List<ParticleExplosion> mAllParticles;
        List<ParticleExplosion> mParticlesInUse;
        Vector2 front;
        Vector2 pos;
        Vector2 v;
        Vector2 posOffScreen = new Vector2(-100);
        public ParticleSystem()
        {
            v = new Vector2();
            mAllParticles = new List<ParticleExplosion>(10000);
            Vector2 defaultVelocity = new Vector2(0);

            for(int i = 0; i < 10000; i++)
            {
                ParticleExplosion newParticle
                    = new ParticleExplosion(posOffScreen, defaultVelocity, 
                        XNACS1Base.RandomFloat(0.1f,0.3f), 0.75f);
                mAllParticles.Add(newParticle);
                
            }

            mParticlesInUse = new List<ParticleExplosion>();

            
        }

        public void Update()
        {
            int n = mParticlesInUse.Count;
            // Walking from the end lets an expired particle be removed without shifting the ones
            // still to visit.
            for (int j = n-1; j >= 0; j--)
            {
                // mParticles[j].Update will return true if the particle
                // lifetime goes beyond its lifetime value.
                ParticleExplosion elem = mParticlesInUse[j];
                if (elem.Update())
                {
                    mParticlesInUse[j].Center = posOffScreen;
                    mAllParticles.Add(mParticlesInUse[j]);
                    mParticlesInUse.Remove(elem);
                    // A parked particle is not brought back by the bounds check below.
                    continue;
                }

                //
                // Now, deal with collision with the world bound
                BoundCollideStatus status = XNACS1Base.World.CollideWorldBound(elem);
                // Only the side that was hit is reflected. A particle crossing the left edge is
                // pulled back inside and has VelocityX negated, while its VelocityY is kept.
                switch (status)
                {
                    case BoundCollideStatus.CollideLeft:
                        XNACS1Base.World.ClampAtWorldBound(elem);
                        elem.VelocityX = -elem.VelocityX;
                        break;
                    case BoundCollideStatus.CollideRight:
                        XNACS1Base.World.ClampAtWorldBound(elem);
                        elem.VelocityX = -elem.VelocityX;
                        break;
                    case BoundCollideStatus.CollideTop:
                        XNACS1Base.World.ClampAtWorldBound(elem);
                        elem.VelocityY = -elem.VelocityY;
                        break;
                    case BoundCollideStatus.CollideBottom:
                        XNACS1Base.World.ClampAtWorldBound(elem);
                        elem.VelocityY = -elem.VelocityY;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Each call takes 100 particles for n = 0 and 50 for any other n, so the pool must hold at
        /// least that many. Indexing [0] on an empty pool throws ArgumentOutOfRangeException. With
        /// 10000 pooled, 100 general bursts in flight at once would use every particle.
        /// </summary>
        public void CreateParticles(Enemy e,int n, float explosionSize)
        {
            // front and pos copy the enemy's direction and center once, so every particle of the
            // burst starts from the same point.
            front = e.FrontDirection;
            pos = e.Center;
            switch(n)
            {
                case 0: //General

                    for (int i = 0; i < 100; i++)
                    {

                        // Vector2 is a struct, so each particle receives its own copy of v even
                        // though the field is reused for every particle.
                        v.X = XNACS1Base.RandomFloat(-.5f, .5f);
                        v.Y = XNACS1Base.RandomFloat(-.5f, .5f);


                        // General bursts pass a random 0.3 to 0.6 and the caller's explosionSize,
                        // in place of the 0.1 to 0.3 and fixed 0.75 used by the other patterns.
                        mAllParticles[0].resetParticles(e, pos,v, XNACS1Base.RandomFloat(0.3f, 0.6f),explosionSize);
                        mAllParticles[0].AddToAutoDrawSet();
                        mParticlesInUse.Add(mAllParticles[0]);
                        mAllParticles.Remove(mAllParticles[0]);

                    }
                    break;
                case 1://Shield

                    Vector2 mVelocity;

                    for (int i = 0; i < 50; i++)
                    {
                        mVelocity = new Vector2();

                        // Shield pattern: X spreads up to 1 either side of front.X while Y stays
                        // at front.Y. With front (0, 1), the particles move upward and fan out
                        // sideways.
                        mVelocity.X = XNACS1Base.RandomFloat(front.X - 1, front.X + 1);
                        mVelocity.Y = front.Y;


                        mAllParticles[0].resetParticles(e, pos,mVelocity, XNACS1Base.RandomFloat(0.1f, 0.3f), 0.75f);
                        mAllParticles[0].AddToAutoDrawSet();
                        mParticlesInUse.Add(mAllParticles[0]);
                        mAllParticles.Remove(mAllParticles[0]);

                    }
                    break;
                case 2://Patrol

                    Vector2 mVelocity2;

                    for (int i = 0; i < 50; i++)
                    {
                        mVelocity2 = new Vector2();

                        // The patrol pattern mirrors the shield one: X stays at front.X and Y
                        // spreads up to 1 either side of front.Y.
                        mVelocity2.X =front.X;
                        mVelocity2.Y = XNACS1Base.RandomFloat(front.Y - 1, front.Y + 1);


                        mAllParticles[0].resetParticles(e, pos, mVelocity2, XNACS1Base.RandomFloat(0.1f, 0.3f), 0.75f);
                        mAllParticles[0].AddToAutoDrawSet();
                        mParticlesInUse.Add(mAllParticles[0]);
                        mAllParticles.Remove(mAllParticles[0]);

                    }
                    break;
                default://Tractor

                    Vector2 mVelocity3;
                    mVelocity3 = new Vector2();

                    for (int i = 0; i < 50; i++)
                    {

                        // Any other n sends particles opposite the front direction with up to 0.2
                        // of jitter per axis. Front (1, 0) gives X in [-1.2, -0.8] and Y in [-0.2,
                        // 0.2].
                        mVelocity3.X = XNACS1Base.RandomFloat(-front.X - 0.2f, -front.X + 0.2f);
                        mVelocity3.Y = XNACS1Base.RandomFloat(-front.Y - 0.2f, -front.Y + 0.2f);


                        mAllParticles[0].resetParticles(e, pos, mVelocity3, XNACS1Base.RandomFloat(0.1f, 0.3f), 0.75f);
                        mAllParticles[0].AddToAutoDrawSet();
                        mParticlesInUse.Add(mAllParticles[0]);
                        mAllParticles.Remove(mAllParticles[0]);

                    }
                    break;
            }
            

        }
    }
}
