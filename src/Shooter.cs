/*
 * Runs a stationary enemy that fires one reusable bullet at the nearest hero in the draw set.
 * Update counts calls and, once more than 100 have passed with no shot in flight, measures each
 * drawn hero, aims at the closest and calls Shoot. While the shot travels, Update tests it against
 * every hero and each world bound; any hit hides the shot and parks it at the enemy's center, and
 * an unshielded hero also dies. changeTexture reskins the enemy and its shot together, and base
 * Update runs last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
namespace FinalProject
{
    class Shooter: Enemy
    {

        /// <summary>
        /// Counts Update calls since the last shot; it only resets when a shot fires, so it keeps
        /// growing while a shot is in flight.
        /// </summary>
        private int shootCounter;
        /// <summary>
        /// The single bullet owned by this enemy; its ShouldTravel flag doubles as the "shot in
        /// flight" state.
        /// </summary>
        private XNACS1Circle theShot;
        private Vector2 holdingVec;
        /// <summary>
        /// Scores 30 points and stays still; the shot joins allObjects here, hidden and not moving,
        /// until Shoot launches it.
        /// </summary>
        public Shooter(Vector2 v, XNACS1PrimitiveSet allObjects) : base(v, allObjects)
        {
            this.Color = Color.Indigo;
            this.Color2 = Color.Orchid;
            this.pointValue = 30;
            shootCounter= 0;
            this.Speed = 0;
            this.ShouldTravel = false;
            this.Texture = "dreamwars_enemy_shooter";
            holdingVec = v;
            theShot = new XNACS1Circle(v, 0.4f);
            theShot.Color = Color.Red;
            theShot.ShouldTravel = false;
            theShot.Visible = false;
            theShot.Texture = "dreamwars_enemy_shooter_bullet";
            // Overrides the 0.4 radius passed to the constructor, so the shot's radius ends up as
            // 1.
            theShot.Radius = 1;
            allObjects.AddToSet(theShot);
            

           
            
        }
        public override bool Update(Hero[]ourHero)
        {
            // Reasserted every call, so the enemy itself never moves between shots.
            this.ShouldTravel = false;
            shootCounter++;


            // If a shot flies for 150 calls, the counter is already past 100 when it resets, so
            // the next call fires at once.
            if (shootCounter > 100 && theShot.ShouldTravel == false)
            {
                shootCounter = 0;
                // Distances are never negative, so -1 marks "no hero measured yet".
                float smallestDistance = -1;
                int nearest = 0;
                for (int i = 0; i < ourHero.Length; i++)
                {
                    if (ourHero[i].inDrawSet == true)
                    {
                        Vector2 aimPoint = this.Center - ourHero[i].Center; //Vector between points
                        float distance = aimPoint.Length();


                        // The strict comparison means that on equal distances the lower index
                        // wins.
                        if (smallestDistance == -1 || distance < smallestDistance)
                        {
                            smallestDistance = distance;
                            nearest = i;
                            // The negated vector points from this enemy toward the hero; it is
                            // rewritten each time a nearer hero is found, so it ends facing the
                            // chosen one.
                            theShot.FrontDirection = -aimPoint;
                        }
                        
                    }

                }
                // If no hero is in the draw set, nearest stays 0. This check stops a shot at a hero
                // who is off screen.
                if(ourHero[nearest].inDrawSet == true)
                {
                    // A hero can be passed here because Shoot accepts any XNACS1Circle and only
                    // reads its Center.
                    Shoot(ourHero[nearest]);
                }
            }

            if (theShot.ShouldTravel == true)
            {
                //Keep checking for the bullets collision
                for (int i = 0; i < ourHero.Length; i++)
                {

                    if (theShot.Collided(ourHero[i]))
                    {
                        // Either branch stops and hides the shot, and returning it to the enemy's
                        // center lets the counter check fire again later.
                        if (ourHero[i].ShieldOn() == false)
                        {
                            theShot.ShouldTravel = false;
                            theShot.Center = this.Center;
                            theShot.Visible = false;
                            ourHero[i].heroDeath();
                        }
                        else
                        {
                            theShot.ShouldTravel = false;
                            theShot.Center = this.Center;
                            theShot.Visible = false;
                        }
                    }
                }
                
                BoundCollideStatus theStatus = XNACS1Base.World.CollideWorldBound(theShot);
                switch (theStatus)
                {
                    // All four sides are handled the same way; the default case leaves the shot in
                    // flight.
                    case BoundCollideStatus.CollideRight:
                        XNACS1Base.World.ClampAtWorldBound(theShot);
                        theShot.ShouldTravel = false;
                        theShot.Center = this.Center;
                        theShot.Visible = false;
                        break;
                    case BoundCollideStatus.CollideLeft:
                        XNACS1Base.World.ClampAtWorldBound(theShot);
                        theShot.ShouldTravel = false;
                        theShot.Center = this.Center;
                        theShot.Visible = false;
                        break;
                    case BoundCollideStatus.CollideTop:
                        XNACS1Base.World.ClampAtWorldBound(theShot);
                        theShot.ShouldTravel = false;
                        theShot.Center = this.Center;
                        theShot.Visible = false;
                        break;
                    case BoundCollideStatus.CollideBottom:
                        XNACS1Base.World.ClampAtWorldBound(theShot);
                        theShot.ShouldTravel = false;
                        theShot.Center = this.Center;
                        theShot.Visible = false;
                        break;
                    default: break;
                }
            }
                // Shooter's own firing and hit logic runs before the base update, whose result is
                // returned unchanged.
                return base.Update(ourHero); 
        }
        public override bool BulletCollide(BulletParent bullet) {
            return base.BulletCollide(bullet);
        }

        public void Shoot(XNACS1Circle Circle)
        {
            // The shot always starts from this enemy's center and heads for the target. Its speed
            // equals the length of the unit direction, 1.
            theShot.Center = this.Center;
            // The direction is taken once at launch, so the shot keeps a straight line even if the
            // target moves.
            theShot.VelocityDirection = Circle.Center - this.Center;
            theShot.Velocity = theShot.VelocityDirection; //Gives the ball a velocity
            theShot.ShouldTravel = true;
            theShot.Visible = true;
        }

        /// <summary>
        /// Type 1 restores the constructor's look; values other than 1 to 4 change nothing.
        /// </summary>
        public override void changeTexture(int type) {
            if (type == 1) {
                this.Texture = "dreamwars_enemy_shooter";
                theShot.Texture = "dreamwars_enemy_shooter_bullet";
                this.Color = Color.Indigo;
                this.Color2 = Color.Orchid;
            } else if (type == 2) {
                this.Texture = "Fantasy/Shooter-Fantasy";
                theShot.Texture = "Fantasy/ShooterShot-Fantasy";
                this.Color = Color.DarkRed;
                this.Color2 = Color.Gold;
            } else if (type == 3) {
                this.Texture = "SciFi/Shooter-SciFi";
                theShot.Texture = "SciFi/ShooterShot-SciFi";
                this.Color = Color.Aqua;
                this.Color2 = Color.Silver;
            } else if (type == 4) {
                this.Texture = "Horror/Shooter-Horror";
                theShot.Texture = "Horror/ShooterShot-Horror";
                this.Color = Color.Plum;
                this.Color2 = Color.Black;
            }
        }


        /// <summary>
        /// Returns the fixed value 5 for every Shooter.
        /// </summary>
        public override int GetEType()
        {
            return 5;
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    
}
