using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace FinalProject.Tests
{
    public class MenuTests
    {
        [Fact]
        public void CooperativeSubmenuStartsTheChosenMode()
        {
            using (GameRun run = new GameRun())
            {
                Assert.Equal("inMenu", run.Screen);
                run.Press(GameRun.Down);
                // A held down opens the submenu and does no more until it is let go.
                GameRun.Pad(PlayerIndex.One, default, default, 0, Buttons.A);
                run.Frames(12);
                GameRun.Pad(PlayerIndex.One);
                run.Frames(1);
                Assert.Equal("inMenu", run.Screen);
                run.Start(GameRun.Down);
                Assert.Equal("inCoop3Player", run.Screen);
            }
        }

        [Fact]
        public void ExitGameEndsTheProgram()
        {
            using (GameRun run = new GameRun())
            {
                // Up from Single Player lands on Kelvin Mode; Exit Game is the next one down.
                run.Start(GameRun.Up, GameRun.Down);
                Assert.True(run.Exited);
            }
        }
    }
}
