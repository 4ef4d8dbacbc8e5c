using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    //ENEMY SHELL CLASS
    public class Enemy : XNACS1Circle
    {
        protected int pointValue;


        Vector2 holdingVector;
        protected Vector2 pos;
        public int X;
        public int Y;
        //temporary two variable 
        public Color Color2;
        private int test;
       
        public bool inDrawSet;
        protected float PercentRotation;

        //constructor
        public Enemy(Vector2 v, XNACS1PrimitiveSet allObjects)
            :base(v,2.0f)
        {
            //Controls size and speed speed//
            this.Speed = 0.5f;
            // Turn 5% of the remaining angle per frame, so heading approaches the target gradually
            // instead of snapping.
            PercentRotation = 0.05f;


            inDrawSet = false;


            // ShouldTravel starts false, so the enemy does not move until something else turns it
            // on.
            this.ShouldTravel = false;
            pointValue = 5;

            holdingVector = v;
            allObjects.AddToSet(this);
            pos = new Vector2(-10.0f);
        }

        //Generic Method that reads the player's position //
        public virtual bool Update(Hero[] ourHero)
        {

            //Finds the closest player from the enemy
            float closestAmount = 100000000;
            // If no hero is drawn, index stays 0 and the enemy still steers toward hero 0.
            int index = 0;
            if (inDrawSet)
            {
                for (int i = 0; i < ourHero.Length; i++)
                {
                    if (ourHero[i].inDrawSet)
                    {
                        //if the enemy and the player collide, destroy the enemy and kill the player unless shielded
                        if (this.Collided(ourHero[i]))
                        {
                            this.Destroy();
                            ourHero[i].GetPoints(GivePoints());
                            if (!ourHero[i].ShieldOn())
                            {
                                ourHero[i].heroDeath();
                            }
                            return true;
                        }

                        //Reads all players, stores location of closest one
                        Vector2 holdingVector = this.Center - ourHero[i].Center;

                        float distance = holdingVector.Length();
                        // The i == 0 test only seeds the search when hero 0 is drawn; otherwise
                        // the large initial closestAmount does that job.
                        if (i == 0 || distance < closestAmount)
                        {
                            closestAmount = distance;
                            index = i;
                        }
                    }
                }
                //make sure the enemy is inbounds
                XNACS1Base.World.ClampAtWorldBound(this);

                //get a vector and direction to point
                Vector2 vectorForPosition = ourHero[index].Center - this.Center;
                vectorForPosition.Normalize();

                //get the enemies facing
                Vector2 vectorForVelocity = this.VelocityDirection;

                //calculates the angle between the two
                float angle = (float)(180.0f / System.Math.PI * System.Math.Acos(Vector2.Dot(vectorForVelocity, vectorForPosition)));

                // a standard baffel that makes sure the code only runs when needed
                if (angle > 0.001f && test == 0)
                {
                    //get the third vector
                    Vector3 v1 = new Vector3(vectorForVelocity, 0);
                    Vector3 v2 = new Vector3(vectorForPosition, 0);
                    // The sign of the Z component of the cross product says whether the target
                    // lies to the left or the right, and so which way to turn.
                    Vector3 cross = Vector3.Cross(v1, v2);

                    //turn in the nessissaryh direction
                    this.RotateAngle += System.Math.Sign(cross.Z) * angle * PercentRotation;
                    this.VelocityDirection = this.FrontDirection;
                }

            }
            return false;
        }



        /// <summary>
        /// Pushes two overlapping enemies apart along the line between their centers, each by half
        /// the overlap. Example: radii 2 and 2 with centers 3 apart give overlap 1, so each moves
        /// 0.5.
        /// </summary>
        public void Reflect(Enemy e)
        {
            Vector2 holdingVect = e.Center - this.Center;
            // Coincident centers give length 0, and normalizing then divides by zero, so such a
            // pair is left where it is.
            float length = holdingVect.Length();
            float diffLength = e.Radius + this.Radius - length;
            Vector2 v = holdingVect;
            v.Normalize();
            holdingVect /= length;

            //IF TWO ENEMIES COLLIDE WITH EACH OTHER, TWEAK THEIR POSITION OF THE TEST.
            if (diffLength > 0 && length > 0)
            {
                diffLength *= 0.5f;
                this.Center -= v * diffLength;
                e.Center += v * diffLength;



            }
        }



        /// <summary>
        /// Returns false when the bullet hit, telling the caller to stop testing this bullet; true
        /// means keep checking.
        /// </summary>
        public virtual bool BulletCollide(BulletParent bullet)
        {
            if (this.Collided(bullet))
            {
                bullet.Kill();
                this.Destroy();
                return false;
            }
            

            return true;

        }

        public virtual int GivePoints()
        {
            return pointValue;

        }

        /// <summary>
        /// Nudges the pair apart by a fixed 0.04 each along v, whatever their overlap.
        /// </summary>
        public virtual void Separate(Enemy e, Vector2 v)
        {
            v.Normalize();

            this.Center -= v*0.04f;
            e.Center += v*0.04f;



        }

        public virtual void BulletCollide2(BulletParent b)
        {
            
              XNACS1Base.PlayACue("General/EnemyExplodes");
              b.Kill();
        
        }

        //Allows the Game Manager to change AI Textures
        public virtual void changeTexture(int type)
        {
            if(type == 1) //Base version
            {
                return;
            }
            else if (type == 2) //Roman
            {
                return;
            }
            else if (type == 3) //SciFi
            {
                return;
            }
        }
        public virtual int GetEType()
        {
            return 0;
        }

        public virtual void Destroy()
        {
            XNACS1Base.PlayACue("General/EnemyExplodes");
            this.RemoveFromAutoDrawSet();
        }


        public override void RemoveFromAutoDrawSet()
        {
            base.RemoveFromAutoDrawSet();
            
            inDrawSet = false;
        }

        public override void AddToAutoDrawSet()
        {
            base.AddToAutoDrawSet();
            inDrawSet = true;
        }

    }
}
