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
                run.Start(GameRun.Down, default, GameRun.Down);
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
