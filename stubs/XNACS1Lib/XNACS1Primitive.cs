// Stand-in for the XNACS1Lib course library (not served by any registry), written from the
// shooter's calls in src/ only: the primitives (circle, rectangle) that join the auto-draw set when
// built, travel by Velocity while ShouldTravel, collide geometrically and draw in draw-set order,
// and the plain PrimitiveSet collection.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNACS1Lib
{
    public class XNACS1Primitive
    {
        LinkedListNode<XNACS1Primitive> node;
        Vector2 direction = Vector2.UnitX;

        public Vector2 Center { get; set; }
        public float CenterX { get { return Center.X; } set { Center = new Vector2(value, Center.Y); } }
        public float CenterY { get { return Center.Y; } set { Center = new Vector2(Center.X, value); } }
        /// <summary>Content name of the image; null or "" means none, so the shape is filled with Color.</summary>
        public string Texture { get; set; }
        public virtual Color Color { get; set; } = Color.White;
        public Color TextureTintColor { get; set; } = Color.White;
        public string Label { get; set; }
        public Color LabelColor { get; set; } = Color.Black;
        /// <summary>An invisible primitive stays in the draw set but is neither drawn nor hit.</summary>
        public bool Visible { get; set; } = true;
        public bool ShouldTravel { get; set; }
        /// <summary>Travel in world units a frame, along VelocityDirection.</summary>
        public float Speed { get; set; }

        public XNACS1Primitive()
        {
            AddToAutoDrawSet();
        }

        /// <summary>Degrees, counter-clockwise; 0 faces (1,0). The same state as FrontDirection.</summary>
        public float RotateAngle { get; set; }

        public Vector2 FrontDirection
        {
            get
            {
                double radians = MathHelper.ToRadians(RotateAngle);
                return new Vector2((float)Math.Cos(radians), (float)Math.Sin(radians));
            }
            set
            {
                if (Usable(value))
                    RotateAngle = MathHelper.ToDegrees((float)Math.Atan2(value.Y, value.X));
            }
        }

        /// <summary>Unit travel direction, kept apart from Speed so that it survives a speed of 0.</summary>
        public Vector2 VelocityDirection
        {
            get { return direction; }
            set
            {
                if (Usable(value))
                    direction = Vector2.Normalize(value);
            }
        }

        /// <summary>Setting it sets the direction to the vector's and Speed to its length.</summary>
        public Vector2 Velocity
        {
            get { return direction * Speed; }
            set
            {
                VelocityDirection = value;
                Speed = value.Length();
            }
        }

        public float VelocityX
        {
            get { return Velocity.X; }
            set { Velocity = new Vector2(value, Velocity.Y); }
        }

        public float VelocityY
        {
            get { return Velocity.Y; }
            set { Velocity = new Vector2(Velocity.X, value); }
        }

        static bool Usable(Vector2 v)
        {
            return v.LengthSquared() > 0 && !float.IsNaN(v.X) && !float.IsNaN(v.Y);
        }

        /// <summary>Appends the primitive to the draw set, on top; it is never in it twice.</summary>
        public virtual void AddToAutoDrawSet()
        {
            if (IsInAutoDrawSet())
                return;
            node?.List?.Remove(node);
            node = XNACS1Base.World.DrawSet.AddLast(this);
        }

        public virtual void RemoveFromAutoDrawSet()
        {
            if (node != null)
            {
                node.List?.Remove(node);
                node = null;
            }
        }

        public bool IsInAutoDrawSet()
        {
            return node != null && node.List == XNACS1Base.World.DrawSet;
        }

        /// <summary>Moves the primitive to the end of the draw order, so it is drawn over the rest.</summary>
        public void TopOfAutoDrawSet()
        {
            if (IsInAutoDrawSet())
            {
                node.List.Remove(node);
                XNACS1Base.World.DrawSet.AddLast(node);
            }
        }

        /// <summary>Half the width and height of the primitive's box, for the world-bound tests.</summary>
        internal virtual Vector2 HalfExtent { get { return Vector2.Zero; } }

        internal virtual void Step()
        {
            if (ShouldTravel)
                Center += Velocity;
        }

        internal void DrawInOrder()
        {
            if (!Visible)
                return;
            DrawPrimitive();
            XNACS1Base.DrawLabel(Label, Center, LabelColor);
        }

        protected virtual void DrawPrimitive() { }

        /// <summary>Draws the texture stretched over the box, or the plain shape in Color where there is none.</summary>
        internal void DrawShape(Texture2D plain, float width, float height)
        {
            Texture2D texture = XNACS1Base.LoadTexture(Texture);
            if (texture != null)
                XNACS1Base.DrawStretched(texture, Center, width, height, RotateAngle, TextureTintColor);
            else
                XNACS1Base.DrawStretched(plain, Center, width, height, RotateAngle, Color);
        }

        /// <summary>Geometric overlap, whether or not either one is in the draw set; invisible ones never collide.</summary>
        public virtual bool Collided(XNACS1Primitive other)
        {
            if (!Visible || !other.Visible)
                return false;
            XNACS1Circle circle = this as XNACS1Circle ?? other as XNACS1Circle;
            XNACS1Primitive rest = circle == this ? other : this;
            if (circle == null)
                return ((XNACS1Rectangle)this).Overlaps((XNACS1Rectangle)other) && ((XNACS1Rectangle)other).Overlaps((XNACS1Rectangle)this);
            if (rest is XNACS1Circle otherCircle)
                return Vector2.Distance(circle.Center, otherCircle.Center) < circle.Radius + otherCircle.Radius;
            return ((XNACS1Rectangle)rest).DistanceTo(circle.Center) < circle.Radius;
        }
    }

    public class XNACS1Circle : XNACS1Primitive
    {
        public float Radius { get; set; } = 1;

        public XNACS1Circle() { }

        public XNACS1Circle(Vector2 center, float radius)
        {
            Center = center;
            Radius = radius;
        }

        public XNACS1Circle(Vector2 center, float radius, string texture) : this(center, radius)
        {
            Texture = texture;
        }

        internal override Vector2 HalfExtent { get { return new Vector2(Radius); } }

        protected override void DrawPrimitive()
        {
            DrawShape(XNACS1Base.Disc, 2 * Radius, 2 * Radius);
        }
    }

    public class XNACS1Rectangle : XNACS1Primitive
    {
        public float Width { get; set; }
        public float Height { get; set; }

        public XNACS1Rectangle(Vector2 center, float width, float height)
        {
            Center = center;
            Width = width;
            Height = height;
        }

        public XNACS1Rectangle(Vector2 center, float width, float height, string texture) : this(center, width, height)
        {
            Texture = texture;
        }

        /// <summary>Makes the rectangle a bar from p1 to p2, height thick.</summary>
        public void SetEndPoints(Vector2 p1, Vector2 p2, float height)
        {
            Center = (p1 + p2) / 2;
            Width = Vector2.Distance(p1, p2);
            Height = height;
            FrontDirection = p2 - p1;
        }

        internal override Vector2 HalfExtent { get { return new Vector2(Width, Height) / 2; } }

        /// <summary>A world point in the rectangle's own axes, from its centre.</summary>
        Vector2 ToLocal(Vector2 point)
        {
            Vector2 axis = FrontDirection, d = point - Center;
            return new Vector2(Vector2.Dot(d, axis), Vector2.Dot(d, new Vector2(-axis.Y, axis.X)));
        }

        internal float DistanceTo(Vector2 point)
        {
            Vector2 local = ToLocal(point);
            return Vector2.Distance(local, Vector2.Clamp(local, -HalfExtent, HalfExtent));
        }

        /// <summary>True unless one of this rectangle's axes separates the other's corners from it.</summary>
        internal bool Overlaps(XNACS1Rectangle other)
        {
            Vector2 min = new Vector2(float.MaxValue), max = new Vector2(float.MinValue);
            Vector2 x = other.FrontDirection * other.Width / 2, y = new Vector2(-other.FrontDirection.Y, other.FrontDirection.X) * other.Height / 2;
            foreach (Vector2 corner in new[] { x + y, x - y, -x + y, -x - y })
            {
                Vector2 local = ToLocal(other.Center + corner);
                min = Vector2.Min(min, local);
                max = Vector2.Max(max, local);
            }
            return min.X <= Width / 2 && max.X >= -Width / 2 && min.Y <= Height / 2 && max.Y >= -Height / 2;
        }

        protected override void DrawPrimitive()
        {
            DrawShape(XNACS1Base.Pixel, Width, Height);
        }
    }

    /// <summary>A plain collection of primitives; adding one does not change whether it is drawn.</summary>
    public class XNACS1PrimitiveSet
    {
        readonly List<XNACS1Primitive> members = new List<XNACS1Primitive>();

        public void AddToSet(XNACS1Primitive p)
        {
            members.Add(p);
        }

        /// <summary>Takes every member out of the draw set through its own RemoveFromAutoDrawSet.</summary>
        public void RemoveAllFromAutoDrawSet()
        {
            foreach (XNACS1Primitive p in members)
                p.RemoveFromAutoDrawSet();
        }
    }
}
