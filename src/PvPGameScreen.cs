/*
 * Runs a player-versus-player round. InitializeWorld builds one hero per player, a weapon
 * generator and twelve randomly placed circular obstacles. UpdateWorld is then called every frame
 * and returns a string for the caller: "Pause", "GameOver", or an empty string to keep going. Each
 * frame it updates the weapon generator and heroes, pushes heroes out of obstacles, and then
 * applies damage from charges, bomb bullets and normal bullets between heroes. Once at most one
 * hero has lives left, or the summed lives reach zero, a shared timer counts up to 150 before the
 * draw set is cleared and the round ends.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace FinalProject
{
    public class PvPGameScreen
    {
        /// <summary>
        /// Frames to wait, once an end condition holds, before GameOver is returned.
        /// </summary>
        private const int timeTillGameOver = 150; 
        private Hero[] ourHeros;
        private WeaponGenerator generateWeapons;
        private bool canDie = true;

        /// <summary>
        /// Sum of the values returned by each hero's Update this frame; it is rebuilt from zero on
        /// every call.
        /// </summary>
        private int totalLives;

        /// <summary>
        /// Nothing here resets it after InitializeWorld, so frames counted by either end check
        /// accumulate.
        /// </summary>
        private int gameOverTimer;

        List<Obstacle> listObstacles;

        /// <summary>
        /// One emitter serves every hit; it is moved to each impact point before it explodes.
        /// </summary>
        XNACS1ParticleEmitter.ExplodeEmitter ParticleExplode;

        XNACS1PrimitiveSet allObjects;

        Vector2 pos = new Vector2(0, 0);

        int numPlayers;

        /// <summary>
        /// These four fixed points are used here only to keep obstacles clear of them, and all four
        /// are avoided whatever the player count.
        /// </summary>
        Vector2 spawnPosition1;
        Vector2 spawnPosition2;
        Vector2 spawnPosition3;
        Vector2 spawnPosition4;

        public void InitializeWorld(int players)
        {
            spawnPosition1 = new Vector2(33.3f, 37.5f);
            spawnPosition2 = new Vector2(66.6f, 37.5f);
            spawnPosition3 = new Vector2(33.3f, 18.75f);
            spawnPosition4 = new Vector2(66.6f, 18.75f);
            numPlayers = players;

            gameOverTimer = 0;

            listObstacles = new List<Obstacle>();
            ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 10, .5f, "Particle011", Color.TransparentWhite, 4);


            allObjects = new XNACS1PrimitiveSet();

            //init background
            XNACS1Base.World.SetBackgroundTexture("dreamwars_background_chaos");

            XNACS1Base.PlayBackgroundAudio("Chaos/HarmfulorFatalEdit", .8f);
            ourHeros = new Hero[numPlayers];

            // Player slot i+1 maps to the matching gamepad index; with more than four players the
            // default of One stays.
            for (int i = 0; i < numPlayers; i++)
            {
                PlayerIndex gp = PlayerIndex.One;
                switch (i+1)
                {
                    case 1:
                        gp = PlayerIndex.One;
                        break;
                    case 2:
                        gp = PlayerIndex.Two;
                        break;
                    case 3:
                        gp = PlayerIndex.Three;
                        break;
                    case 4:
                        gp = PlayerIndex.Four;
                        break;
                }
                ourHeros[i] = new Hero(allObjects, gp, false);
                ourHeros[i].changeTextureHero(3);

            }

            // The obstacle list is handed over while still empty; the obstacles created below go
            // into this same List object.
            generateWeapons = new WeaponGenerator(allObjects, listObstacles, numPlayers);

            for (int i = 0; i < numPlayers; i++)
            {
                ourHeros[i].SetPvP();
            }

            //Generates the obstacles away from the spawn points and each other
            for(int i = 0; i < 12; i++)
            {
                float newObstacleRadius = XNACS1Base.RandomFloat(1f, 6.5f);
                bool firstPass = false;
                Vector2 newObstaclePosition = new Vector2(XNACS1Base.RandomFloat(2.5f, 97.5f), XNACS1Base.RandomFloat(2.5f, 53.75f));

                // A fresh position is drawn until it is more than radius + 2 from every spawn
                // point and more than both radii + 3 from each earlier obstacle.
                while(firstPass == false)
                {
                    firstPass = true;

                    // The bounds keep the whole circle inside x 0 to 100 and y 2 to 54.25. For
                    // radius 6.5, the center falls in x 6.5 to 93.5 and y 8.5 to 47.75.
                    newObstaclePosition = new Vector2(XNACS1Base.RandomFloat(0 + newObstacleRadius, 100 - newObstacleRadius), XNACS1Base.RandomFloat(2f + newObstacleRadius, 56.25f - newObstacleRadius - 2f));


                    Vector2 distFromHero1 = newObstaclePosition - spawnPosition1;
                    if (distFromHero1.Length() <= newObstacleRadius + 2)
                    {
                        firstPass = false;
                    }
                    Vector2 distFromHero2 = newObstaclePosition - spawnPosition2;
                    if (distFromHero2.Length() <= newObstacleRadius + 2)
                    {
                        firstPass = false;
                    }

                    Vector2 distFromHero3 = newObstaclePosition - spawnPosition3;
                    if (distFromHero3.Length() <= newObstacleRadius + 2)
                    {
                        firstPass = false;
                    }

                    Vector2 distFromHero4 = newObstaclePosition - spawnPosition4;
                    if (distFromHero4.Length() <= newObstacleRadius + 2)
                    {
                        firstPass = false;
                    }

                    foreach (Obstacle hold in listObstacles)
                    {
                        Vector2 distFromOtherHolder = newObstaclePosition - hold.Center;
                        if (distFromOtherHolder.Length() <= hold.Radius + newObstacleRadius + 3)
                        {
                            firstPass = false;
                        }
                    }
                }


                Obstacle newObstacle = new Obstacle(newObstaclePosition, newObstacleRadius, allObjects);
                listObstacles.Add(newObstacle);
            }
        }

        public string UpdateWorld()
        {
            // Checked before any update, so a paused frame changes nothing.
            if (XNACS1Base.GamePad.ButtonStartClicked())
            {
                return "Pause";
            }

            generateWeapons.Update(ourHeros);

            //Checks if it is time to Respawn or gameOver
            totalLives = 0;
            int heroesWithLives = 0;
            for (int i = 0; i < numPlayers; i++)
            {
                // totalLives adds up each hero's Update return value, while heroesWithLives counts
                // heroes whose GetLives is above zero. The second drives the check just below, and
                // the first drives the check near the end.
                totalLives += ourHeros[i].Update();
                if (ourHeros[i].GetLives() > 0)
                {
                    heroesWithLives += 1;
                }
            }
            // With one or zero heroes left, the countdown advances on every such frame until it
            // reaches 150.
            if(heroesWithLives <= 1)
            {
                gameOverTimer += 1;
                if (gameOverTimer >= timeTillGameOver)
                {
                    allObjects.RemoveAllFromAutoDrawSet();
                    return "GameOver";
                }
            }

            //hero hit obstacle bounce back   
            for (int pl = 0; pl < numPlayers; pl++)
            {
                foreach (Obstacle hold in listObstacles)
                {
                    if (hold.Collided(ourHeros[pl]))
                    {
                        // difference points from the hero to the obstacle, so moving the hero
                        // against it by the overlap leaves the two circles just touching. Example:
                        // obstacle radius 4, hero radius 1 and centers 3 apart give an overlap of
                        // 2, so the hero moves 2 units out to a distance of 5.
                        Vector2 difference = hold.Center - ourHeros[pl].Center;
                        float dist = difference.Length();
                        float overlap = hold.Radius + ourHeros[pl].Radius - dist;

                        Vector2 Dir = difference;
                        Dir.Normalize();
                        difference = difference / dist;

                        if (overlap > 0)
                        {
                            ourHeros[pl].Center = ourHeros[pl].Center - Dir * overlap;
                            // Both shields are recentered on the hero so they stay with it after
                            // the push.
                            ourHeros[pl].shield.Center = ourHeros[pl].Center;
                            ourHeros[pl].SuperShield.Center = ourHeros[pl].Center;
                        }

                    }
                }
            }


            //detect collisions
            for (int i = 0; i < ourHeros.Length; i++)
            {
                //Damages any other hero caught in your charge.
                if (ourHeros[i].IsChargeOn())
                {
                    // This runs on every frame the charge is on, so an unshielded hero touching
                    // the charger loses 5 Hp per frame of contact.
                    for (int j = 0; j < ourHeros.Length; j++)
                    {
                        if (i != j && ourHeros[i].Collided(ourHeros[j]) && !ourHeros[j].ShieldOn())
                        {
                            ourHeros[j].Hp -= 5;
                            if (ourHeros[j].Hp < 1)
                            {
                                ourHeros[j].heroDeath();
                            }
                        }
                    }
                }

                if (ourHeros[i].GetBombTimer() > 0) //If a bomb is active
                {
                    // Only bullets still in the draw set are tested, and the bomb's owner is
                    // skipped.
                    BulletParent[] specialBullets = ourHeros[i].GetSpecial().GetBullets();
                    for (int j = 0; j < specialBullets.Length; j++)
                    {
                        if (specialBullets[j].inDrawSet)
                        {
                            for (int otherHero = 0; otherHero < ourHeros.Length; otherHero++)
                            {
                                if (ourHeros[otherHero].inDrawSet && i != otherHero && specialBullets[j].Collided(ourHeros[otherHero]))
                                {
                                    //Particle Effect
                                    ParticleExplode.Center = specialBullets[j].Center;
                                    // Two bursts, yellow and then white, give a mixed-color
                                    // explosion, and DefaultColor is left white afterwards.
                                    ParticleExplode.DefaultColor = Color.Yellow;
                                    ParticleExplode.Explode(10);
                                    ParticleExplode.DefaultColor = Color.White;
                                    ParticleExplode.Explode(10);

                                    // The bullet is spent even when the target's shield blocks the
                                    // damage.
                                    specialBullets[j].Kill();
                                    if (!ourHeros[otherHero].ShieldOn())
                                    { //if this hero doesn't have shield on, decress hp by 1
                                        ourHeros[otherHero].Hp -= 1;

                                        if (ourHeros[otherHero].Hp < 1)
                                        {
                                            ourHeros[otherHero].heroDeath();

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Every hero's normal bullets are tested each frame, first against obstacles and
                // then against every other hero in the draw set. Each hero hit costs 1 Hp unless
                // that hero is shielded.
                BulletParent[] bullets = ourHeros[i].GetWeapon().GetBullets();
                for (int j = 0; j < bullets.Length; j++)
                {
                    if (bullets[j].inDrawSet)
                    {
                        foreach (Obstacle hold in listObstacles)
                        {
                            // Obstacles stop bullets: the bullet is killed with the same two-color
                            // burst, but no damage is dealt.
                            if (hold.Collided(bullets[j]))
                            {
                                ParticleExplode.Center = bullets[j].Center;
                                ParticleExplode.DefaultColor = Color.Yellow;
                                ParticleExplode.Explode(10);
                                ParticleExplode.DefaultColor = Color.White;
                                ParticleExplode.Explode(10);

                                bullets[j].Kill();
                            }
                        }
                        for (int hero = 0; hero < ourHeros.Length; hero++)
                        {
                            if (ourHeros[hero].inDrawSet && bullets[j].Collided(ourHeros[hero]) && hero != i)
                            {
                                ParticleExplode.Center = bullets[j].Center;
                                ParticleExplode.DefaultColor = Color.Yellow;
                                ParticleExplode.Explode(10);
                                ParticleExplode.DefaultColor = Color.White;
                                ParticleExplode.Explode(10);

                                bullets[j].Kill();
                                if (!ourHeros[hero].ShieldOn())
                                { //if this hero doesn't have shield on, decress hp by 1
                                    ourHeros[hero].Hp -= 1;

                                    if (ourHeros[hero].Hp < 1)
                                    {
                                        ourHeros[hero].heroDeath();

                                    }
                                }
                                

                            }
                        }
                    }
                }
            }
            
           

            //For respawning and game over
            {
                // When totalLives has dropped to zero or below, the same gameOverTimer advances
                // here too, so on a frame where both end checks hold it goes up by two.
                if (canDie)
                {
                    //Checks if it is time to Respawn or gameOver
                    if(totalLives <= 0)
                    {
                        gameOverTimer += 1;
                        if (gameOverTimer >= timeTillGameOver)
                        {
                            allObjects.RemoveAllFromAutoDrawSet();
                            return "GameOver";
                        }
                    }              
                    // An empty string tells the caller to keep the round running.
                    return "";
                }
                return "";
            }
        }

        /// <summary>
        /// Returns the live hero array, not a copy, so the caller sees the heroes' current state.
        /// </summary>
        public Hero[] GetStats()
        {
            return ourHeros;
        }
    }
}
