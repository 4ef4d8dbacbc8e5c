/*
 * Drives the shooter's game modes through a GameRun harness. Start feeds menu inputs, Pad sets a
 * controller's sticks, Press sends a button and Frames advances the game, while Field and SetField
 * reach private state. Tests place heroes, enemies and obstacles directly, then count frames to
 * check screens, positions, lives and HUD text. Each test owns its run and disposes it.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace FinalProject.Tests
{
    public class ModeTests
    {
        [Fact]
        public void CoopGivesEachPadItsOwnHero()
        {
            using (GameRun run = new GameRun())
            {
                // Down, default, Down, Down leads to the four-player co-op screen, as the next
                // line checks.
                run.Start(GameRun.Down, default, GameRun.Down, GameRun.Down);
                Assert.Equal("inCoop4Player", run.Screen);
                Hero[] heroes = run.Heroes;
                Assert.Equal(4, heroes.Length);
                Vector2[] start = System.Array.ConvertAll(heroes, h => h.Center);
                // Four different directions, so a hero moved by another pad would end in the wrong
                // place.
                Vector2[] moves = { GameRun.Up, GameRun.Down, GameRun.Right, -GameRun.Right };
                for (int i = 0; i < 4; i++)
                    GameRun.Pad((PlayerIndex)i, moves[i]);
                run.Frames(3);
                for (int i = 0; i < 4; i++)
                    Assert.Equal(start[i] + 3 * moves[i], heroes[i].Center);
            }
        }

        [Fact]
        public void ShooterFiresAtTheNearestHero()
        {
            using (GameRun run = new GameRun())
            {
                run.Start(GameRun.Down, default);
                Assert.Equal("inCoop2Player", run.Screen);
                Hero[] heroes = run.Heroes;
                // The shooter at (30, 32) is 12 from hero 0, straight below it, and 30 from hero
                // 1, so the nearest hero lies in direction (0, -1).
                heroes[0].Center = new Vector2(30, 20);
                heroes[1].Center = new Vector2(60, 32);
                Enemy shooter = run.Enemy("shooters", new Vector2(30, 32));
                // With shootCounter at 100 the shot is already out after one frame, as the
                // following assertions show.
                GameRun.SetField(shooter, "shootCounter", 100);
                run.Frames(1);
                XNACS1Circle shot = (XNACS1Circle)GameRun.Field(shooter, "theShot");
                Assert.True(shot.Visible);
                Assert.True(Vector2.Distance(new Vector2(0, -1), shot.VelocityDirection) < 0.01f);
                Assert.True(Vector2.Distance(new Vector2(0, -1), shot.FrontDirection) < 0.01f);
            }
        }

        /// <summary>Head to head for two, with the obstacles taken away and hero 2 put beside hero 1.</summary>
        static (GameRun, Hero, Hero) Duel()
        {
            GameRun run = new GameRun();
            run.Start(GameRun.Down, GameRun.Down, default);
            Assert.Equal("inPvP2Player", run.Screen);
            foreach (Obstacle obstacle in (List<Obstacle>)GameRun.Field(run.PvP, "listObstacles"))
                obstacle.Center = new Vector2(-50);
            Hero[] heroes = run.Heroes;
            // Eight units to the right, so rightward shots from hero 1 reach hero 2 within a few
            // frames.
            heroes[1].Center = heroes[0].Center + new Vector2(8, 0);
            return (run, heroes[0], heroes[1]);
        }

        [Fact]
        public void HeadToHeadBulletsCostHitPointsAndALifeAtZero()
        {
            (GameRun run, Hero shooter, Hero target) = Duel();
            using (run)
            {
                // Player one's pad fires right while its left stick stays still.
                GameRun.Pad(PlayerIndex.One, default, GameRun.Right);
                run.Frames(5);
                Assert.Equal(9, target.Hp);
                Assert.Contains("Lives = 3  Hit Points: 9", GameRun.Hud(target));
                // At one hit point the next hit costs a life: 3 becomes 2, and the target leaves
                // the draw set while the shooter keeps 3.
                target.Hp = 1;
                run.Frames(8);
                Assert.Equal(2, target.GetLives());
                Assert.False(target.inDrawSet);
                Assert.Equal(3, shooter.GetLives());
            }
        }

        [Fact]
        public void HeadToHeadEndsWhenOnePlayerIsLeft()
        {
            (GameRun run, Hero winner, Hero loser) = Duel();
            using (run)
            {
                // Three deaths take the loser's three lives; 160 frames outlast the delay before
                // game over, which the single-player test places between frames 149 and 151.
                for (int i = 0; i < 3; i++)
                    loser.heroDeath();
                run.Frames(160);
                Assert.Equal("inGameOver", run.Screen);
                Assert.Equal("Player 1   Wins", winner.GetStats());
                // The loser's stats line is empty; only the winner is named.
                Assert.Equal("", loser.GetStats());
            }
        }

        [Fact]
        public void ObstaclesTakeEachOfTheirFiveLooks()
        {
            HashSet<string> looks = new HashSet<string>();
            // The look is picked at random on construction, so 200 obstacles give every look a
            // chance to appear; the sorted set must equal these five exactly.
            for (int i = 0; i < 200; i++)
                looks.Add(new Obstacle(Vector2.Zero, 1, new XNACS1PrimitiveSet()).Texture);
            Assert.Equal(new[] { "obstacle", "obstacle2", "obstacle3", "obstacle4", "obstacleB" }, looks.OrderBy(t => t));
        }

        [Fact]
        public void KelvinHeroNeverRunsOutAndBackEndsTheGame()
        {
            using (GameRun run = new GameRun())
            {
                run.Start(GameRun.Up);
                Assert.Equal("inKelvinMode", run.Screen);
                Hero hero = run.Heroes[0];
                // Four deaths bring the lives to 0, yet in this mode the hero comes back.
                for (int i = 0; i < 4; i++)
                    hero.heroDeath();
                // Back after 80 frames, inside the 100 frames of shield that the death gives.
                run.Frames(90);
                Assert.Equal(0, hero.GetLives());
                Assert.True(hero.inDrawSet);
                Assert.Equal("inKelvinMode", run.Screen);
                run.Press(Buttons.Back);
                Assert.Equal("inGameOver", run.Screen);
            }
        }

        [Fact]
        public void StartPausesTimeAndResumesTheSameSession()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Hero hero = run.Heroes[0];
                Enemy tank = run.Enemy("tanks", new Vector2(90, 10));
                // The tank is made to travel, so its position shows whether time is running.
                tank.ShouldTravel = true;
                run.Press(Buttons.Start);
                Assert.Equal("inPause", run.Screen);
                Assert.True(XNACS1Base.World.Paused);
                Vector2 frozen = tank.Center;
                run.Frames(20);
                Assert.Equal(frozen, tank.Center);
                run.Press(Buttons.Start);
                Assert.Equal("inSinglePlayer", run.Screen);
                // Resuming keeps the same hero object, so the session continues instead of
                // restarting.
                Assert.Same(hero, run.Heroes[0]);
                Assert.NotEqual(frozen, tank.Center);
                run.Press(Buttons.Start);
                // Back pressed while paused exits the game.
                run.Press(Buttons.Back);
                Assert.True(run.Exited);
            }
        }

        [Fact]
        public void GameOverRestartsTheSameModeFreshOrGoesBackToTheMenu()
        {
            using (GameRun run = new GameRun())
            {
                run.Start(GameRun.Down, default);
                Hero[] first = run.Heroes;
                foreach (Hero hero in first)
                    for (int i = 0; i < 3; i++)
                        hero.heroDeath();
                // 151 frames, since game over comes no later than that after the last death, as
                // the single-player test shows.
                run.Frames(151);
                Assert.Equal("inGameOver", run.Screen);
                run.Press(Buttons.A);
                Assert.Equal("inCoop2Player", run.Screen);
                // A restart builds new heroes with full lives, in the same mode and with the same
                // count.
                Assert.NotSame(first[0], run.Heroes[0]);
                Assert.Equal(2, run.Heroes.Length);
                Assert.Equal(3, run.Heroes[0].GetLives());
                foreach (Hero hero in run.Heroes)
                    for (int i = 0; i < 3; i++)
                        hero.heroDeath();
                run.Frames(151);
                // Two Downs and then A pick the menu entry on the game-over screen.
                run.Press(GameRun.Down);
                run.Press(GameRun.Down);
                run.Press(Buttons.A);
                Assert.Equal("inMenu", run.Screen);
            }
        }
    }
}
