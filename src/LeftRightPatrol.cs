/*
 * Defines an enemy that bounces between the left and right world edges, slowing near them, and
 * dies on touching a hero. A small state field drives the movement. The constructor and Destroy
 * both put it in the start state, and the next Update turns it to face left. After that it flips
 * direction whenever its center comes within one radius of an edge. Its Update replaces the base
 * behavior rather than calling it.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FinalProject
{
    class LeftRightPatrol : Enemy
    {
        /// <summary>
        /// 0 is moving left, 1 moving right and 2 the start state; state 2 lasts one Update and
        /// always leads to 0.
        /// </summary>
        private int state;
        private float normalSpeed, turnSpeed;
        public LeftRightPatrol(Vector2 v, XNACS1PrimitiveSet allObjects) : base(v, allObjects)
        {
            Color = Color.Orange;
            Color2 = Color.OrangeRed;
            pointValue = 20;
            normalSpeed = 1.3f;
            turnSpeed = 0.15f;
            Speed = normalSpeed;
            Texture = "dreamwars_enemy_patrol";
            state = 2;
            VelocityDirection = new Vector2(-1, 0);
        }

        public override bool Update(Hero[] ourHero)
        {
            switch (state)
            {
                case 0: //going left
                    // With Radius 2 the patrol turns once CenterX is less than WorldMin.X + 2, so
                    // its edge stays inside the world.
                    if (CenterX < XNACS1Base.World.WorldMin.X + Radius)//hit world boundary
                    {
                        VelocityX = 1;
                        VelocityY = 0;
                        RotateAngle = 0;
                        state = 1;
                    }
                    break;
                case 1://going right
                    if (CenterX > XNACS1Base.World.WorldMax.X - Radius) //hit world boundary
                    {
                        VelocityX = -1;
                        VelocityY = 0;
                        // The angle is 180 while moving left and 0 while moving right, matching
                        // the sign of VelocityX.
                        RotateAngle = 180;
                        state = 0;
                    }
                    break;
                case 2:  //starting case that moves it to left
                    VelocityX = -1;
                    VelocityY = 0;
                    RotateAngle = 180;
                    state = 0;
                    break;
                default:
                    break;
            }
            // Within 3 units of either edge the speed drops from 1.3 to 0.15, so the patrol
            // already crawls before the Radius-based flip turns it.
            if (CenterX > XNACS1Base.World.WorldMin.X + 3 && CenterX < XNACS1Base.World.WorldMax.X - 3)
            {
                Speed = normalSpeed;
            }
            else
            {
                Speed = turnSpeed;
            }
            // Only heroes in the draw set count. On the first contact the patrol destroys itself,
            // kills the hero unless its shield is on and returns true; with no contact it returns
            // false.
            for (int i = 0; i < ourHero.Length; i++)
            {
                if (ourHero[i].inDrawSet)
                {
                    if (Collided(ourHero[i]))
                    {
                        Destroy();
                        if (!ourHero[i].ShieldOn())
                        {
                            ourHero[i].heroDeath();
                        }

                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Types 1 to 4 pick the theme look, and only type 2 enlarges the radius to 2.5; any other
        /// value leaves everything unchanged.
        /// </summary>
        public override void changeTexture(int type)
        {
            if (type == 1)
            {
                Texture = "dreamwars_enemy_patrol";
                Radius = 2;
                Color = Color.Orange;
                Color2 = Color.OrangeRed;
            }
            else if (type == 2)
            {
                Texture = "Fantasy/BackandForth-Fantasy";
                Radius = 2.5f;
                Color = Color.DarkGreen;
                Color2 = Color.Brown;
            }
            else if (type == 3)
            {
                Texture = "SciFi/BackandForth-SciFi";
                Radius = 2;
                Color = Color.Silver;
                Color2 = Color.Yellow;
            }
            else if (type == 4)
            {
                Texture = "Horror/BackandForth-Horror";
                Radius = 2f;
                Color = Color.BlanchedAlmond;
                Color2 = Color.White;
            }
        }
        public override int GetEType()
        {
            return 6;
        }
        public override void Destroy()
        {
            base.Destroy();
            // Resetting to the start state makes a reused patrol head left again on its next
            // Update.
            state = 2;
        }
    }
}
