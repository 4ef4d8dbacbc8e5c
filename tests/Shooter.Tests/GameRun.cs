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

        public static readonly Vector2 Up = new Vector2(0, 1), Down = new Vector2(0, -1), Right = new Vector2(1, 0);

        /// <summary>Holds pad 1's left stick or buttons for a frame, then lets go for a few.</summary>
        public void Press(Vector2 left, params Buttons[] buttons)
        {
            Pad(PlayerIndex.One, left, default, 0, buttons);
            Frames(1);
            Pad(PlayerIndex.One);
            Frames(5);
        }

        public void Press(Buttons button)
        {
            Press(default, button);
        }

        /// <summary>From the main menu into a mode: the stick moves in the menu, A opens or starts.</summary>
        public void Start(params Vector2[] moves)
        {
            foreach (Vector2 move in moves)
                if (move == default)
                    Press(Buttons.A);
                else
                    Press(move);
            Press(Buttons.A);
        }

        /// <summary>A private field of Project or of one of its screens.</summary>
        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        public string Screen => Field(Game, "currentScreen").ToString();

        public GameScreen Game1 => (GameScreen)Field(Game, "game");
        public PvPGameScreen PvP => (PvPGameScreen)Field(Game, "pVpGame");
        public Hero[] Heroes => Screen.StartsWith("inPvP") ? PvP.GetStats() : Game1.GetStats();

        /// <summary>A free enemy from one of the level generator's pools, put in the draw set at a point.</summary>
        public Enemy Enemy(string pool, Vector2 at)
        {
            Enemy enemy = ((EnemySet)Field(Field(Game1, "lvlGen"), pool)).returnEnemySet().Find(e => !e.inDrawSet);
            enemy.Center = at;
            enemy.AddToAutoDrawSet();
            return enemy;
        }

        /// <summary>The HUD line of a hero.</summary>
        public static string Hud(Hero hero) => ((XNACS1Lib.XNACS1Rectangle)Field(hero, "infoBar")).Label;

        public void Dispose()
        {
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                GamePad.SetState(i, null);
            Game.Dispose();
        }
    }
}
