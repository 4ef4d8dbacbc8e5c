// Stand-in for the XNACS1Lib course library (not served by any registry), written from the
// shooter's calls in src/ only: the world reached as XNACS1Base.World, which holds the auto-draw
// set, the background, the pause flag and the bounds (0,0)-(100,56.25), and the simple gamepad
// reached as XNACS1Base.GamePad.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XNACS1Lib
{
    /// <summary>Which world edge a primitive touches; CollideTop is the largest y.</summary>
    public enum BoundCollideStatus
    {
        CollideNone, CollideTop, CollideBottom, CollideLeft, CollideRight
    }

    public class XNACS1World
    {
        /// <summary>The auto-draw set in draw order: the last is drawn on top.</summary>
        internal readonly LinkedList<XNACS1Primitive> DrawSet = new LinkedList<XNACS1Primitive>();
        internal Color BackgroundColor = Color.Black;
        internal string BackgroundTexture;

        /// <summary>While true, nothing travels and no particle moves; drawing and UpdateWorld go on.</summary>
        public bool Paused { get; set; }

        public Vector2 WorldMin { get { return Vector2.Zero; } }
        public Vector2 WorldMax { get { return new Vector2(100, 56.25f); } }
        public Vector2 WorldDimension { get { return WorldMax - WorldMin; } }

        public void SetBackgroundColor(Color c)
        {
            BackgroundColor = c;
        }

        /// <summary>Drawn over the background colour; null removes it.</summary>
        public void SetBackgroundTexture(string name)
        {
            BackgroundTexture = name;
        }

        /// <summary>The edge that the primitive's extent touches or crosses, checked top, bottom, left, right.</summary>
        public BoundCollideStatus CollideWorldBound(XNACS1Primitive p)
        {
            Vector2 half = p.HalfExtent;
            if (p.CenterY + half.Y >= WorldMax.Y) return BoundCollideStatus.CollideTop;
            if (p.CenterY - half.Y <= WorldMin.Y) return BoundCollideStatus.CollideBottom;
            if (p.CenterX - half.X <= WorldMin.X) return BoundCollideStatus.CollideLeft;
            if (p.CenterX + half.X >= WorldMax.X) return BoundCollideStatus.CollideRight;
            return BoundCollideStatus.CollideNone;
        }

        /// <summary>Moves the primitive so that all of it lies inside the world.</summary>
        public void ClampAtWorldBound(XNACS1Primitive p)
        {
            Vector2 half = p.HalfExtent;
            p.Center = Vector2.Clamp(p.Center, WorldMin + half, WorldMax - half);
        }

        /// <summary>True once no part of the primitive is inside the world.</summary>
        public bool OutsideWorldBound(XNACS1Primitive p)
        {
            Vector2 half = p.HalfExtent;
            return p.CenterX + half.X < WorldMin.X || p.CenterX - half.X > WorldMax.X
                || p.CenterY + half.Y < WorldMin.Y || p.CenterY - half.Y > WorldMax.Y;
        }

        /// <summary>One frame of time: travel and particles, for the primitives in the draw set.</summary>
        internal void Step()
        {
            foreach (XNACS1Primitive p in DrawSet)
                p.Step();
        }

        internal void Draw()
        {
            foreach (XNACS1Primitive p in DrawSet)
                p.DrawInOrder();
        }
    }

    /// <summary>
    /// Player one's pad, read once a frame before UpdateWorld; the Clicked calls are true only on the
    /// frame the button goes down.
    /// </summary>
    public class XNACS1GamePad
    {
        GamePadState previous, current;

        internal void Sample()
        {
            previous = current;
            current = FinalProject.GamePad.GetState(PlayerIndex.One);
        }

        public bool ButtonStartClicked() { return Clicked(Buttons.Start); }
        public bool ButtonBackClicked() { return Clicked(Buttons.Back); }
        public bool ButtonAClicked() { return Clicked(Buttons.A); }

        public GamePadThumbSticks ThumbSticks { get { return current.ThumbSticks; } }

        bool Clicked(Buttons button)
        {
            return current.IsButtonDown(button) && !previous.IsButtonDown(button);
        }
    }
}
