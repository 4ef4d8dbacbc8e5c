/*
 * A pellet fired at a random angle within 10 degrees either side of the gun's front direction, at
 * speed 2. It is stopped and hidden once it leaves the world bounds.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    public class ShotgunBullet : BulletParent
    {
        const float spreadDegree = 10f;
        public ShotgunBullet(XNACS1PrimitiveSet allObjects)
            : base(allObjects)
        {
            Color = Color.Red;
            Texture = "Hero/HeroShot-Fantasy";

        }

        public override void Fire(WeaponParent gun)
        {
            Center = gun.Center;

            base.Fire(gun);

            Vector2 TheFrontDirection = gun.FrontDirection;
            TheFrontDirection.Normalize();

            // sideVector is the front turned a quarter turn clockwise, so front (0, 1) gives (1,
            // 0).
            Vector2 sideVector = new Vector2(TheFrontDirection.Y, -TheFrontDirection.X);
            Vector2 newFront;

            double thetaMax = Math.PI * spreadDegree / 180;

            // Tan of spreadDegree (10 degrees) is about 0.176, the largest sideways share of the
            // direction.
            double maxXDistance = Math.Tan(thetaMax);
            float v = XNACS1Base.RandomFloat();
            float initialDistanceRatio = (float)maxXDistance * v;
            // The sideways share is drawn within plus or minus tan(10°)·v while the forward share
            // is v, so their ratio never exceeds tan(10°) and the angle stays within 10 degrees.
            // For example, v = 0.5 with a sideways draw of 0.05 gives an angle of atan(0.1), about
            // 5.7 degrees.
            float normalDistanceRatio = XNACS1Lib.XNACS1Base.RandomFloat(-initialDistanceRatio,initialDistanceRatio);
            
                newFront = normalDistanceRatio * sideVector + v * TheFrontDirection ;


            //Normalize the bullets front vector.
           
            newFront.Normalize();
            Velocity = newFront;

            Speed = .2f * 10;
            ShouldTravel = true;
            //Add the bullet to the draw set
            AddToAutoDrawSet();

            
        }


        public override void Update()
        {
             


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
