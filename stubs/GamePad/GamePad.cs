// Stand-in for the gamepads (a device): the shooter reads only XNA's GamePad.GetState, and this
// type in namespace FinalProject is found before the imported one. It presents four connected
// pads driven from the keyboard (README lists the keys); a real pad that is plugged in takes its
// place, and a test may set a pad's state by its own call to SetState.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    public static class GamePad
    {
        /// <summary>Per pad: left stick up, left, down, right; right stick up, left, down, right; A, B, Back, Start, right trigger.</summary>
        static readonly Keys[][] keys =
        {
            new[] { Keys.Up, Keys.Left, Keys.Down, Keys.Right, Keys.I, Keys.J, Keys.K, Keys.L, Keys.Enter, Keys.Back, Keys.Escape, Keys.P, Keys.Space },
            new[] { Keys.W, Keys.A, Keys.S, Keys.D, Keys.T, Keys.F, Keys.G, Keys.H, Keys.Q, Keys.E, Keys.Z, Keys.X, Keys.C },
            new[] { Keys.NumPad8, Keys.NumPad4, Keys.NumPad5, Keys.NumPad6, Keys.Home, Keys.Delete, Keys.End, Keys.PageDown, Keys.NumPad0, Keys.Decimal, Keys.Insert, Keys.PageUp, Keys.Add },
            new[] { Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9, Keys.D0, Keys.OemMinus, Keys.OemPlus, Keys.Tab },
        };
        static readonly Buttons[] buttons = { Buttons.A, Buttons.B, Buttons.Back, Buttons.Start };
        static readonly GamePadState?[] set = new GamePadState?[4];

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            int pad = (int)playerIndex;
            if (set[pad].HasValue)
                return set[pad].Value;
            GamePadState real = Microsoft.Xna.Framework.Input.GamePad.GetState(playerIndex);
            if (real.IsConnected)
                return real;
            KeyboardState keyboard = Keyboard.GetState();
            Keys[] k = keys[pad];
            Vector2 Stick(int first) => new Vector2((keyboard.IsKeyDown(k[first + 3]) ? 1 : 0) - (keyboard.IsKeyDown(k[first + 1]) ? 1 : 0),
                (keyboard.IsKeyDown(k[first]) ? 1 : 0) - (keyboard.IsKeyDown(k[first + 2]) ? 1 : 0));
            Buttons pressed = 0;
            for (int i = 0; i < buttons.Length; i++)
                if (keyboard.IsKeyDown(k[8 + i]))
                    pressed |= buttons[i];
            return new GamePadState(new GamePadThumbSticks(Stick(0), Stick(4)),
                new GamePadTriggers(0, keyboard.IsKeyDown(k[12]) ? 1 : 0), new GamePadButtons(pressed), default(GamePadDPad));
        }

        /// <summary>For tests: the pad reads this state until it is set again; null gives it back to the keyboard.</summary>
        public static void SetState(PlayerIndex playerIndex, GamePadState? state)
        {
            set[(int)playerIndex] = state;
        }
    }
}
