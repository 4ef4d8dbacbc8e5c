using Microsoft.Xna.Framework;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;



namespace FinalProject
{
    /// <summary>
    /// Enemy that, when shot, hides itself and releases two SmallSplit enemies; it is gone only
    /// once it is hidden and both halves are out of the draw set.
    /// </summary>
    class Split : Enemy
    {
        SmallSplit split1;
        SmallSplit split2;

        Vector2 holdingPos;

        bool split1Set;
        bool split2Set;
         

        public Split(Vector2 v, XNACS1PrimitiveSet allObjects)
            : base(v, allObjects)
        {

            pointValue = 20;



            this.Speed = 0.47f;
           



          
            this.Texture = "dreamwars-enemy1";

            // holdingPos is set but not read in this class.
            holdingPos = v * 2;


        }


        /// <summary>
        /// The split children must be linked through associateWithSmallSplitEnemy before Update or
        /// BulletCollide is called.
        /// </summary>
        public override bool Update(Hero[] ourHero)
        {
            //Update the split enemies

            if (split1.inDrawSet) 
            {
                split1.Update(ourHero);
            }
            if (split2.inDrawSet) 
            {
                split2.Update(ourHero);
            }
            //if all three enemies are dead, kill off the enemy
            if (!this.Visible && !split1.inDrawSet && !split2.inDrawSet) 
            {
                this.RemoveFromAutoDrawSet();
                // Visible is restored so that, if this object is reused, it starts whole.
                Visible = true;
            }


            //updates base enemy
            if (this.inDrawSet)
            {
                // While hidden after a hit, the parent stays in the draw set but is held at pos,
                // (-10, -10), so it can neither chase nor touch anything.
                if (Visible)
                {
                    return base.Update(ourHero);
                }
                this.Center = pos;
            }            

            return false;
        }


        public override bool BulletCollide(BulletParent bullet)
        {
            if (this.Collided(bullet)) //if the bullet collides with the enemy
            {
                bullet.Kill(); //kill the bullet
                
                XNACS1Base.PlayACue("General/EnemyExplodes"); //play the sound
                 //Calculate the positioning of the smaller enemies
                 split1.Center = this.Center * 1.05f;
                 split2.Center = split1.Center * 1.05f;
                 split1.ShouldTravel = true;
                 split2.ShouldTravel = true;

                 //enables the other versions of the enemy
                 split1.Visible = true;
                 split2.Visible = true;


                 split1.AddToAutoDrawSet();
                 split2.AddToAutoDrawSet();
                // Visible rather than the draw set marks the parent as hit, because the draw set
                // flag also tracks whether the group is still alive.
                this.Visible = false; //disables the original enemy (allows for hitbox removal)

                return false; //now we're done here
            }

            return true; //still need collids

        }

        public override void changeTexture(int type)
            {
                if (type == 1)
                {
                    Texture = "dreamwars-enemy1";
                }
                else if (type == 2)
                {
                    Texture = "Fantasy/Splitter-Fantasy";
                    this.Color = Color.Violet;
                    this.Color2 = Color.Thistle;
                }
                else if (type == 3)
                {
                    Texture = "SciFi/Splitter-SciFi";
                    this.Color = Color.SaddleBrown;
                    this.Color2 = Color.Peru;
                }
                else if (type == 4)
                {
                    Texture = "Horror/Splitter-Horror";
                    this.Color = Color.SaddleBrown;
                    this.Color2 = Color.Red;
                }
            }
            public override int GetEType()
            {
                return 4;
            }

            /// <summary>
            /// Fills the first free child slot; a third call is ignored.
            /// </summary>
            public void associateWithSmallSplitEnemy(SmallSplit ss)
            {
                if (!split1Set)
                {
                    split1 = ss;
                    split1.Visible = false;
                    split1.ShouldTravel = false;
                    split1Set = true;
                }
                else if (!split2Set)
                {
                    split2 = ss;
                    split2.Visible = false;
                    split2.ShouldTravel = false;
                    split2Set = true;
                }
            }
            public override void Destroy()
            {
                
                base.Destroy();
            }
        }
    }
