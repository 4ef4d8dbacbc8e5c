using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FinalProject.Tests
{
    /// <summary>
    /// One Project run as Program.cs starts it, advanced a frame at a time (update and draw) with the
    /// pads set by the test.
    /// </summary>
    sealed class GameRun : IDisposable
    {
        public readonly Project Game = new Project();
        public bool Exited;

        public GameRun()
        {
            Game.IsFixedTimeStep = false;
            Game.Exiting += (sender, args) => Exited = true;
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                Pad(i);
            Frames(1);
        }

        /// <summary>Sets a connected pad: left stick, right stick, right trigger and the buttons held.</summary>
        public static void Pad(PlayerIndex index, Vector2 left = default, Vector2 right = default, float trigger = 0, params Buttons[] buttons)
        {
            GamePad.SetState(index, new GamePadState(left, right, 0, trigger, buttons));
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count && !Exited; i++)
                Game.RunOneFrame();
        }

        /// <summary>Holds the pad state for a few frames, then lets go for a few.</summary>
        public void Press(PlayerIndex index, Vector2 left = default, params Buttons[] buttons)
        {
            Pad(index, left, default, 0, buttons);
            Frames(1);
            Pad(index);
            Frames(5);
        }

        /// <summary>A private field of Project or of one of its screens.</summary>
        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public string Screen => Field(Game, "currentScreen").ToString();

        public void Dispose()
        {
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                GamePad.SetState(i, null);
            Game.Dispose();
        }
    }
}
