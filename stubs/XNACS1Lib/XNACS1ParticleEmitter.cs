// Stand-in for the XNACS1Lib course library (not served by any registry), written from the
// shooter's calls in src/ only: particle emitters. An ExplodeEmitter bursts particles at its Center
// on Explode; a TailEmitter leaves one particle a frame behind the primitive it is attached to.
// Particles fade out over their life and freeze while the world is paused.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNACS1Lib
{
    public class XNACS1ParticleEmitter : XNACS1Primitive
    {
        class Particle
        {
            public Vector2 Center, Velocity;
            public float Size;
            public int Life, FullLife;
            public Color Color;
        }

        readonly List<Particle> particles = new List<Particle>();

        /// <summary>The colour of the particles emitted from now on; Color is the same setting.</summary>
        public Color DefaultColor { get; set; }

        public override Color Color
        {
            get { return DefaultColor; }
            set { DefaultColor = value; }
        }

        XNACS1ParticleEmitter(Vector2 center, string texture, Color color)
        {
            Center = center;
            Texture = texture;
            DefaultColor = color;
        }

        protected void Emit(Vector2 at, Vector2 velocity, int life, float size)
        {
            if (life > 0)
                particles.Add(new Particle { Center = at, Velocity = velocity, Size = size, Life = life, FullLife = life, Color = DefaultColor });
        }

        internal override void Step()
        {
            base.Step();
            for (int i = particles.Count - 1; i >= 0; i--)
            {
                Particle p = particles[i];
                p.Center += p.Velocity;
                if (--p.Life <= 0)
                    particles.RemoveAt(i);
            }
        }

        protected override void DrawPrimitive()
        {
            Texture2D texture = XNACS1Base.LoadTexture(Texture) ?? XNACS1Base.Disc;
            foreach (Particle p in particles)
                XNACS1Base.DrawStretched(texture, p.Center, p.Size, p.Size, 0, new Color(p.Color, p.Color.A * p.Life / p.FullLife));
        }

        public class ExplodeEmitter : XNACS1ParticleEmitter
        {
            readonly int life;
            readonly float size, spread;

            /// <summary>Particles live life frames, are size units wide and fly out up to about spread / 5 units.</summary>
            public ExplodeEmitter(Vector2 center, int life, float size, string texture, Color color, float spread)
                : base(center, texture, color)
            {
                this.life = life;
                this.size = size;
                this.spread = spread;
            }

            /// <summary>Emits count particles at once at Center, in the DefaultColor set now.</summary>
            public void Explode(int count)
            {
                for (int i = 0; i < count; i++)
                {
                    float angle = XNACS1Base.RandomFloat(0, MathHelper.TwoPi);
                    float speed = XNACS1Base.RandomFloat(0, spread / 5 / life);
                    Emit(Center, speed * new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)), life, size);
                }
            }
        }

        public class TailEmitter : XNACS1ParticleEmitter
        {
            /// <summary>The primitive the tail follows; while it is out of the draw set or invisible, nothing is emitted.</summary>
            public XNACS1Primitive AttachedPrimitive { get; set; }
            public int InitialLife { get; set; }
            public float InitialSize { get; set; }

            public TailEmitter(Vector2 center, int life, float size, string texture, Color color)
                : base(center, texture, color)
            {
                InitialLife = life;
                InitialSize = size;
            }

            internal override void Step()
            {
                base.Step();
                if (AttachedPrimitive != null && AttachedPrimitive.IsInAutoDrawSet() && AttachedPrimitive.Visible)
                {
                    Center = AttachedPrimitive.Center;
                    Emit(Center, Vector2.Zero, InitialLife, InitialSize);
                }
            }
        }
    }
}
