/*
 * An enemy that moves straight up and down between the world's top and bottom edges, slowing near
 * them. It destroys itself on touching a hero and kills that hero if the hero's shield is off.
 * state holds the direction: 2 (at spawn and after Destroy) sets it moving up and becomes 0; 0
 * flips to 1 once the center passes WorldMax.Y minus the radius; 1 flips back once it passes
 * WorldMin.Y plus the radius. Unlike ShieldEnemy, Update does not call the base update, so hero
 * contact is handled entirely here.
 */
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace FinalProject
{
    class UpDownPatrol : Enemy
    {
        int state;//0=going up, 1= going down, 2 starting up from default
        float normalSpeed;
        float turnSpeed;
        public UpDownPatrol(Vector2 v, XNACS1PrimitiveSet allObjects) : base(v, allObjects)
        {
            Color = Color.Orange;
            Color2 = Color.OrangeRed;
            pointValue=20;
            
            normalSpeed=1.3f;
            turnSpeed=0.15f;
            Speed = normalSpeed;

            Texture = "dreamwars_enemy_patrol";

            state = 2;

            // Set to straight up; the first Update goes through state 2, which sets the same
            // heading along with its rotation.
            VelocityDirection = new Vector2(0,1);
        }

        public override bool Update(Hero[] ourHero)
        {
            switch (state)
            {
                case 0:
                    // Turning points sit one radius in from each edge. With a world from 0 to 50
                    // and radius 2, the patrol turns down above 48 and up below 2.
                    if (CenterY > (XNACS1Base.World.WorldMax.Y - Radius))
                    {
                        VelocityY = -1;
                        VelocityX = 0;
                        state = 1;
                        RotateAngle = 270;
                    }
                    break;
                case 1:
                    if (CenterY < (XNACS1Base.World.WorldMin.Y + Radius))
                    {
                        VelocityY = 1;
                        VelocityX = 0;
                        state = 0;
                        RotateAngle = 90;
                    }
                    break;
                case 2:
                    VelocityY = 1;
                    VelocityX = 0;
                    state = 0;
                    RotateAngle = 90;
                    break;
                default:
                    break;
            }

            // Within 3 units of the top or bottom edge the speed drops from 1.3 to 0.15. In a
            // world from 0 to 50, it moves fast only between 3 and 47.
            if (CenterY > (XNACS1Base.World.WorldMin.Y + 3) && CenterY < (XNACS1Base.World.WorldMax.Y - 3))
            {
                Speed = normalSpeed;
            }
            else
            {
                Speed = turnSpeed;
            }

            for (int i = 0; i < ourHero.Length; i++)
            {
                if (ourHero[i].inDrawSet)
                {
                    if (Collided(ourHero[i]))
                    {
                        this.Destroy();
                        if (!ourHero[i].ShieldOn())
                        {
                            ourHero[i].heroDeath();
                        }
                        // true is returned only for a hero contact, after the patrol has already
                        // destroyed itself.
                        return true;
                    }
                }
            }
            return false;
        }

        public override bool BulletCollide(BulletParent bullet)
        {
            return base.BulletCollide(bullet);
        }

        public override void changeTexture(int type)
        {
            if (type == 1)
            {
                Texture = "dreamwars_enemy_patrol";
                Radius = 2f;
                Color = Color.Orange;
                Color2 = Color.OrangeRed;
            }
            else if (type == 2)
            {

                Texture = "Fantasy/BackandForth-Fantasy";
                // Only the fantasy theme uses a larger radius, which also moves the turning points
                // one radius in from the edges.
                Radius = 2.5f;
                Color = Color.DarkGreen;
                Color2 = Color.Brown;
            }
            else if (type == 3)
            {
                Texture = "SciFi/BackandForth-SciFi";
                Radius = 2f;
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
            return 7;
        }

        public override void Destroy()
        {
            base.Destroy();
            // Resetting to 2 after base.Destroy makes the next Update send the patrol upward
            // again.
            state = 2;
        }

    }
}
