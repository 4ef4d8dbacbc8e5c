/*
 * Defines a small, slow enemy worth one point that moves by the base enemy logic and dies on the
 * first bullet that touches it. Its texture and colors follow the four themes.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    class Swarm : Enemy
    {
        public Swarm(Vector2 v, XNACS1PrimitiveSet allObjects) : base(v, allObjects)
        {
            Radius = 1.3f;
            Speed = 0.55f;
            Color = Color.Lime;
            Color2 = Color.LimeGreen;
            pointValue = 1;
            Texture = "dreamwars_enemy_swarm";
        }

        public override bool Update(Hero[] ourHero)
        {
            return base.Update(ourHero);
        }
        /// <summary>
        /// Returns false when a bullet hits and the swarm is destroyed, and true when it survives;
        /// unlike Tank it does not kill the bullet.
        /// </summary>
        public override bool BulletCollide(BulletParent bullet)
        {
            if (Collided(bullet))
            {
                Destroy();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Types 1 to 4 change only texture and colors, so the radius of 1.3 stays the same; other
        /// values change nothing.
        /// </summary>
        public override void changeTexture(int type)
        {
            if (type == 1)
            {
                Texture = "dreamwars_enemy_swarm";
                Color = Color.Lime;
                Color2 = Color.LimeGreen;
            }
            else if (type == 2)
            {
                Texture = "Fantasy/Swarmer-Fantasy";
                Color = Color.Olive;
                Color2 = Color.Red;
            }
            else if (type == 3)
            {
                Texture = "SciFi/Swarmer-SciFi";
                Color = Color.Silver;
                Color2 = Color.Olive;
            }
            else if (type == 4)
            {
                Texture = "Horror/Swarmer-Horror";
                Color = Color.Sienna;
                Color2 = Color.Firebrick;
            }
        }
        public override int GetEType()
        {
            return 3;
        }
        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
