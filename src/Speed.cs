/*
 * Defines a fast enemy trailed by a particle tail, with per-theme textures, sizes and tail
 * colours.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    class Speed : Enemy
    {
        /// <summary>
        /// Created with each instance; it follows the enemy only once the constructor sets
        /// AttachedPrimitive.
        /// </summary>
        XNACS1ParticleEmitter.TailEmitter tail = new XNACS1ParticleEmitter.TailEmitter(Vector2.One, 8, 2, "Particle011", Color.Purple);
        public Speed(Vector2 v, XNACS1PrimitiveSet allObjects) : base(v, allObjects)
        {
            tail.AttachedPrimitive = this;
            Color = Color.MediumBlue;
            Color2 = Color.LightBlue;
            pointValue = 20;
            Speed = 1f;
            Texture = "dreamwars_speed";
        }

        /// <summary>
        /// Types 1 to 4 choose a theme and also set the radius: 2.5 for type 4, 2 otherwise. The
        /// constructor here sets no radius, and other values change nothing.
        /// </summary>
        public override void changeTexture(int type)
        {
            if (type == 1)
            {
                Texture = "dreamwars_speed";
                Radius = 2f;
                tail.Color = Color.Purple;
            }
            else if (type == 2)
            {
                Texture = "Fantasy/Speed-Fantasy";
                Radius = 2f;
                tail.Color = Color.Brown;
            }
            else if (type == 3)
            {
                Texture = "SciFi/Speed-SciFi";
                Radius = 2f;
                tail.Color = Color.Red;
            }
            else if (type == 4)
            {
                Texture = "Horror/Speed-Horror";
                Radius = 2.5f;
                tail.Color = Color.Gray;
            }
        }

        public override int GetEType()
        {
            return 8;
        }

        public override void Destroy()
        {
            base.Destroy();
        }


    }
}
