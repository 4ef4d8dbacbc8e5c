/*
 * Defines a large, slow enemy worth 60 points that moves by the base enemy logic and absorbs
 * twenty bullet hits before it is destroyed. Its texture and colors follow the four themes.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FinalProject
{
    class Tank:Enemy
    {
        /// <summary>
        /// Hits left before destruction; set to 20 in the constructor and again by Destroy.
        /// </summary>
        private int hp;
        Color solidColor;
        public Tank(Vector2 v, XNACS1PrimitiveSet allObjects) : base(v, allObjects)
        {
            Color = Color.Red;
            Color2 = Color.DarkRed;
            Radius = 4;
            Speed = 0.25f;
            hp = 20;
            pointValue = 60;
            Texture = "dreamwars_enemy_tank";
            solidColor.A =0;
        }

        public override bool Update(Hero[] ourHero)
        {
            return base.Update(ourHero);
        }
        /// <summary>
        /// Every colliding bullet is killed and costs one hp. The 20th hit takes hp from 1 to 0,
        /// destroys the tank and returns false; every other case returns true.
        /// </summary>
        public override bool BulletCollide(BulletParent bullet)
        {
            if (Collided(bullet))
            {
                bullet.Kill(); //kill the bullet regardless of if the tank is dead
                hp--;
                if (hp < 1)
                {
                    Destroy();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Themes change texture and colors only, so the radius stays 4; values outside 1 to 4
        /// change nothing.
        /// </summary>
        public override void changeTexture(int type)
        {
            if (type == 1)
            {
                Texture = "dreamwars_enemy_tank";
                Color = Color.Red;
                Color2 = Color.DarkRed;
            }
            else if (type == 2)
            {
                Texture = "Fantasy/Tank-Fantasy";
                Color = Color.Red;
                Color2 = Color.DarkRed;
            }
            else if (type == 3)
            {
                Texture = "SciFi/Tank-SciFi";
                Color = Color.Silver;
                Color2 = Color.DarkRed;
            }
            else if (type == 4)
            {
                Texture = "Horror/Tank-Horror";
                Color = Color.Teal;
                Color2 = Color.Sienna;
            }
        }
        public override int GetEType()
        {
            return 1;
        }
        public override void Destroy()
        {
            base.Destroy();
            // Restores the 20 hp set by the constructor, so a reused tank takes as many hits.
            hp = 20;
        }
    }
}
