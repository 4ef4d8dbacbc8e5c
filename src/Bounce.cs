/*
 * Keeps an enemy that moves in straight lines and bounces off the world edges. Each update it
 * first reflects its velocity at whichever wall it touched, then tests every visible hero for
 * contact. On contact it destroys itself, kills the hero unless that hero's shield is on, and
 * reports the hit to the caller. While it touches no one it spins for show, except in the Horror
 * variant. changeTexture swaps the art and colours per level.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;



namespace FinalProject
{
    class Bounce : Enemy
    {
        /// <summary>
        /// Set only by changeTexture; true for type 4 alone, and it stops the per-update spin so
        /// the sprite keeps its velocity-aligned facing.
        /// </summary>
        bool isMummy;



        //constructor
        public Bounce(Vector2 v,XNACS1PrimitiveSet allObjects)
            : base(v, allObjects)
        {
            this.Color = Color.Purple;
            this.Color2 = Color.Magenta;

            this.pointValue = 5;
            //The speed controller//
            this.Speed = 0.18f;
            this.Texture = "dreamwars_enemy_bounce";
        }

        //Everytime the enemy hits the border it will bounce off
        public override bool Update(Hero[] ourHero)
        {

            //Checks if the enemy collided with a wall//
            BoundCollideStatus statusW = XNACS1Base.World.CollideWorldBound(this);
            switch (statusW)
            {
                case BoundCollideStatus.CollideTop:
                    {
                        // Clamping back inside first means the next update does not see the same
                        // wall again and flip the velocity straight back.
                        XNACS1Base.World.ClampAtWorldBound(this);
                        this.VelocityY = -this.VelocityY;
                        // Re-aims the sprite along the new travel direction after the bounce.
                        this.FrontDirection = this.VelocityDirection;
                       

                        break;
                    }
                case BoundCollideStatus.CollideBottom:
                    {
                        XNACS1Base.World.ClampAtWorldBound(this);
                        this.VelocityY = -this.VelocityY;
                        this.FrontDirection = this.VelocityDirection;
                        
                        break;
                    }
                case BoundCollideStatus.CollideLeft:
                    {
                        XNACS1Base.World.ClampAtWorldBound(this);
                        this.VelocityX = -this.VelocityX;
                        this.FrontDirection = this.VelocityDirection;
                        
                        break;
                    }
                case BoundCollideStatus.CollideRight:
                    {
                        XNACS1Base.World.ClampAtWorldBound(this);
                        this.VelocityX = -this.VelocityX;
                        this.FrontDirection = this.VelocityDirection;
                        break;
                    }
            }
            //Cycles through each player//
            for (int i = 0; i < ourHero.Length; i++)
            {
                // Only heroes currently in the draw set can be hit or cause a spin.
                if (ourHero[i].inDrawSet)
                {
                    //if the player collides with the enemy, return true
                    if (this.Collided(ourHero[i]))
                    {
                        // The enemy is removed whether or not the hero is shielded; the shield
                        // only spares the hero.
                        this.Destroy();

                        if(!ourHero[i].ShieldOn())
                        {
                            ourHero[i].heroDeath();
                        }
                        // Returns on the first hero hit, so any later heroes are not checked this
                        // update.
                        return true;
                    }
                    //test to see if the enemy is a mummy
                    if (!isMummy)
                    {

                        // Runs once per visible hero that was not hit. For example, with two
                        // visible heroes the spin is 10 degrees per update.
                        this.RotateAngle += 5f;
                    }
                }
            }
            return false;
        }

        //changes the set texture according to the which level the game is
        public override void changeTexture(int type)
        {
            // Any type outside 1 to 4 leaves the texture, colours and isMummy unchanged.
            if (type == 1)
            {
                 this.Texture = "dreamwars_enemy_bounce";
                isMummy = false;

                this.Color = Color.Purple;
                this.Color2 = Color.Magenta;
            }

            else if (type == 2)
            {

                this.Texture = "Fantasy/Bounce-Fantasy";
                isMummy = false;

                this.Color = Color.Blue;
                this.Color2 = Color.Silver;
            }
            else if (type == 3)
            {
                this.Texture = "SciFi/Bounce-SciFi";
                isMummy = false;

                this.Color = Color.Purple;
                this.Color2 = Color.Black;

            }
            else if (type == 4)
            {
                this.Texture = "Horror/Bounce-Horror";
                isMummy = true;
                // The Horror art does not spin, so its facing is aligned to the velocity here and
                // again on each wall bounce.
                this.FrontDirection = this.VelocityDirection;
                this.Color = Color.White;
                this.Color2 = Color.Silver;

            }
        }
        //tells the game manger which enemy is this
        public override int GetEType()
        {
            // Fixed type code reported to the caller; the base Enemy reports 0 and Split reports
            // 4.
            return 9;
        }

        public override void Destroy()
        {
            
            // Adds nothing to the base behaviour, which plays the explosion cue and hides the
            // enemy.
            base.Destroy();
        }
    }
}
