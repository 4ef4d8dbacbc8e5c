/*
 * Single-player tests start with no menu input, place an enemy of a named group beside the hero
 * with run.Enemy, and count frames to check shooting, splitting, movement, death and respawn, game
 * over, pickups and waves. Collect reaches into Game1's private weapon generator to force a pickup
 * of a chosen kind. The wave test sets the level generator's private seconds counter to move on to
 * the next level.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using System.Linq;
using Xunit;

namespace FinalProject.Tests
{
    public class SinglePlayerTests
    {
        [Fact]
        public void ShotEnemyRaisesTheScoreOnTheHud()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Assert.Equal("inSinglePlayer", run.Screen);
                Hero hero = run.Heroes[0];
                Assert.Contains("Lives = 3 Score = 0 Power: Empty", GameRun.Hud(hero));
                // Twelve units to the right, in the path of shots fired right.
                Enemy swarm = run.Enemy("swarms", hero.Center + new Vector2(12, 0));
                GameRun.Pad(PlayerIndex.One, default, GameRun.Right);
                run.Frames(10);
                Assert.False(swarm.inDrawSet);
                // A destroyed enemy is parked off screen.
                Assert.True(XNACS1Base.World.OutsideWorldBound(swarm));
                Assert.True(hero.inDrawSet);
                // The trailing space keeps an expected score of, say, 10 from matching a shown
                // score of 100.
                Assert.Contains("Lives = 3 Score = " + swarm.GivePoints() + " ", GameRun.Hud(hero));
            }
        }

        [Fact]
        public void ShotSplitFreesItsSlotOnceBothHalvesAreGone()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Hero hero = run.Heroes[0];
                Enemy split = run.Enemy("splits", hero.Center + new Vector2(12, 0));
                GameRun.Pad(PlayerIndex.One, default, GameRun.Right);
                run.Frames(5);
                // Releasing the pad stops further shots, so the halves are removed below only by
                // Destroy.
                GameRun.Pad(PlayerIndex.One);
                Assert.False(split.Visible);
                Enemy[] halves = { (Enemy)GameRun.Field(split, "split1"), (Enemy)GameRun.Field(split, "split2") };
                Assert.All(halves, half => Assert.True(half.inDrawSet));
                run.Frames(1);
                // The split stays drawn while either half lives.
                Assert.True(split.inDrawSet);
                foreach (Enemy half in halves)
                    half.Destroy();
                run.Frames(1);
                Assert.False(split.inDrawSet);
                // With both halves gone the split leaves the draw set and is visible again, so its
                // slot is free.
                Assert.True(split.Visible);
            }
        }

        [Fact]
        public void LeftStickMovesTheHero()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Hero hero = run.Heroes[0];
                Vector2 start = hero.Center;
                GameRun.Pad(PlayerIndex.One, GameRun.Right);
                run.Frames(5);
                // One unit per frame: five frames of Right move the hero by (5, 0).
                Assert.Equal(start + new Vector2(5, 0), hero.Center);
            }
        }

        [Fact]
        public void HeroTouchedByAnEnemyDiesAndRespawns()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Hero hero = run.Heroes[0];
                Vector2 spawn = hero.Center;
                // Moving ten units first puts the death away from the spawn point, so the respawn
                // is seen to reset the position.
                GameRun.Pad(PlayerIndex.One, GameRun.Right);
                run.Frames(10);
                // A tank placed on the hero touches it on the next frame.
                run.Enemy("tanks", hero.Center);
                run.Frames(1);
                Assert.False(hero.inDrawSet);
                Assert.Equal(2, hero.GetLives());
                GameRun.Pad(PlayerIndex.One);
                // By 81 frames the hero is back, at the spawn point and shielded.
                run.Frames(81);
                Assert.True(hero.inDrawSet);
                Assert.Equal(spawn, hero.Center);
                Assert.True(hero.ShieldOn());
            }
        }

        [Fact]
        public void NoLivesLeftLeadsToGameOverWithTheStats()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Hero hero = run.Heroes[0];
                for (int i = 0; i < 3; i++)
                    hero.heroDeath();
                // Game over arrives on frame 150 or 151 after the last death, and not by frame
                // 149.
                run.Frames(149);
                Assert.Equal("inSinglePlayer", run.Screen);
                run.Frames(2);
                Assert.Equal("inGameOver", run.Screen);
                // Stats for a game with no level gained and no points scored.
                Assert.Equal("Player 1   Level: 1   Score: 0", hero.GetStats());
            }
        }

        /// <summary>Shows the pickup at once, makes it the weapon or power-up given, whatever it rolled, and walks hero 1 onto it.</summary>
        static WeaponGenerator Collect(GameRun run, bool weapon, string kind, int value)
        {
            WeaponGenerator pickup = (WeaponGenerator)GameRun.Field(run.Game1, "generateWeapons");
            // A zero spawn timer makes the pickup appear on the next frame.
            GameRun.SetField(pickup, "timerToSpawn", 0);
            run.Frames(1);
            // Kind and value are set only after the frame in which it appeared, overriding what it
            // rolled.
            GameRun.SetField(pickup, "giveWeapon", weapon);
            GameRun.SetField(pickup, kind, value);
            // Moving hero 1 onto its center makes the next frame collect it.
            run.Heroes[0].Center = pickup.Center;
            run.Frames(1);
            return pickup;
        }

        [Fact]
        public void WeaponPickupOfAnotherThemeShiftsTheTheme()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Hero hero = run.Heroes[0];
                // The shotgun, of the Fantasy theme.
                WeaponGenerator pickup = Collect(run, true, "weaponType", 3);
                // A weaponType of 3 yields the shotgun.
                Assert.IsType<ShotgunWeapon>(hero.GetWeapon());
                Assert.False(pickup.IsInAutoDrawSet());
                // Collecting a weapon of another theme pauses the world during the shift.
                Assert.True(XNACS1Base.World.Paused);
                Vector2 frozen = hero.Center;
                GameRun.Pad(PlayerIndex.One, GameRun.Right);
                run.Frames(10);
                // Ten paused frames of stick input leave the hero in place.
                Assert.Equal(frozen, hero.Center);
                run.Frames(25);
                Assert.False(XNACS1Base.World.Paused);
                // By 35 frames after collecting, the world runs again and the hero wears the new
                // theme.
                Assert.Equal("Hero/Hero-Fantasy1", hero.Texture);
            }
        }

        [Fact]
        public void PowerUpPickupArmsTheSpecialThatTheTriggerFires()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                Hero hero = run.Heroes[0];
                // Two pickups of power-up 3 stack as two shields.
                Collect(run, false, "powerUp", 3);
                Collect(run, false, "powerUp", 3);
                Assert.Contains("Power: Shield  Left: 2", GameRun.Hud(hero));
                // Held down, the trigger spends one shield, which lasts while it is held.
                GameRun.Pad(PlayerIndex.One, default, default, 1);
                // The trigger is held at 1 for five frames.
                run.Frames(5);
                Assert.True(hero.ShieldOn());
                Assert.Contains("Power: Shield  Left: 1", GameRun.Hud(hero));
            }
        }

        [Fact]
        public void WavesComeAndTheLevelRises()
        {
            using (GameRun run = new GameRun())
            {
                run.Start();
                LevelGenerator levels = (LevelGenerator)GameRun.Field(run.Game1, "lvlGen");
                // A wave every 5 seconds of 41 frames; a wave may drop spawns too near the hero.
                bool came = false;
                // At most three waves' worth of frames, 3 × 5 × 41 = 615, stopping at the first
                // frame that draws an enemy.
                for (int frame = 0; frame < 3 * 5 * 41 && !came; frame++)
                {
                    run.Frames(1);
                    came = XNACS1Base.World.DrawSet.Any(p => p is Enemy);
                }
                Assert.True(came);
                // Thirty seconds make a level; a theme shift on the way holds time still.
                GameRun.SetField(levels, "seconds", 30);
                // Up to 100 frames for the level to turn, which a theme shift can delay.
                for (int frame = 0; frame < 100 && levels.GetLevel() == 1; frame++)
                    run.Frames(1);
                run.Frames(1);
                Assert.Equal(2, levels.GetLevel());
                // The label of the level display rectangle shows the new level.
                Assert.Equal("Level: 2", ((XNACS1Rectangle)GameRun.Field(levels, "lvlDisplay")).Label);
            }
        }
    }
}
