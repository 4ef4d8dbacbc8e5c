using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace FinalProject.Tests
{
    public class MenuTests
    {
        static readonly Vector2 Up = new Vector2(0, 1), Down = new Vector2(0, -1);

        [Fact]
        public void CooperativeSubmenuStartsTheChosenMode()
        {
            using (GameRun run = new GameRun())
            {
                Assert.Equal("inMenu", run.Screen);
                run.Press(PlayerIndex.One, Down);
                run.Press(PlayerIndex.One, default, Buttons.A);
                run.Press(PlayerIndex.One, Down);
                run.Press(PlayerIndex.One, default, Buttons.A);
                Assert.Equal("inCoop3Player", run.Screen);
            }
        }

        [Fact]
        public void ExitGameEndsTheProgram()
        {
            using (GameRun run = new GameRun())
            {
                // Up from Single Player lands on Kelvin Mode; Exit Game is the next one down.
                run.Press(PlayerIndex.One, Up);
                run.Press(PlayerIndex.One, Down);
                run.Press(PlayerIndex.One, default, Buttons.A);
                Assert.True(run.Exited);
            }
        }
    }
}
