/*
 * Runs the timed enemy waves. Ten EnemySet groups are built up front and all share one primitive
 * set and the hero array. Each Update call advances every group, a frame counter and a level
 * clock. Every 41 calls make one "second", and every 30 seconds the level goes up. On every fifth
 * second, a point budget that grows with the level and the hero count is handed to Wave. Wave
 * spends that budget on random enemy types and spawn patterns until 140 points or fewer remain,
 * and the remainder carries into the next wave. A level-up also starts a blinking "Level: N"
 * label.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace FinalProject
{
    class LevelGenerator
    {
        /// <summary>
        /// Counts 1 to 30 within a level; when it passes 30 the level ends and it drops back to 1.
        /// </summary>
        private int seconds = 1;
        private int level = 1;
        /// <summary>
        /// While the label flashes, true means the hidden half of the blink, and pulseTimer holds
        /// the ticks left in the current half.
        /// </summary>
        private bool levelPulseOn;
        private int pulseTimer;
        private XNACS1Rectangle lvlDisplay;
        /// <summary>
        /// Length of one half of the label blink, counted in Update calls.
        /// </summary>
        private const int ticksPerPulse = 5;


        /// <summary>
        /// The same array is given to every EnemySet, and its length scales each wave's budget.
        /// </summary>
        private Hero[] holdsHeros;
        private EnemySet shieldEnemies;
        private EnemySet shooters;
        private EnemySet swarms;
        private EnemySet tanks;
        private EnemySet splits;
        private EnemySet smallSplit;
        private EnemySet LeftRightPatrol;
        private EnemySet UpDownPatrol;
        private EnemySet Speed;
        private EnemySet Bounce;

        Random rand = new Random();

        /// <summary>
        /// Frame count within the current second, running 0 to 40; it is also passed to every
        /// EnemySet update.
        /// </summary>
        int counter;

        /// <summary>
        /// Unspent wave budget. It is a field so that points at or below the spending threshold
        /// roll over into the next Wave call.
        /// </summary>
        double pointsLeft;

        /// <summary>
        /// Cost of the current roll: the enemy's cost times the pattern's multiplier.
        /// </summary>
        int waveCost;
        /// <summary>
        /// Update calls left in the level-up blink; it starts at 100.
        /// </summary>
        int flashLevelTimer;

        public LevelGenerator(XNACS1PrimitiveSet allObjects, Hero[] theHeros)
        {
            holdsHeros = theHeros;
            tanks = new EnemySet(50, 1, allObjects, holdsHeros);
            shieldEnemies = new EnemySet(40, 2, allObjects, holdsHeros);
            swarms = new EnemySet(200, 3, allObjects, holdsHeros);
            splits = new EnemySet(50, 4, allObjects, holdsHeros);
            shooters = new EnemySet(50, 5, allObjects, holdsHeros);
            smallSplit = new EnemySet(100,15, allObjects, holdsHeros);
            LeftRightPatrol = new EnemySet(50, 6, allObjects, holdsHeros);
            UpDownPatrol = new EnemySet(50, 7, allObjects, holdsHeros);
            Speed = new EnemySet(50, 8, allObjects, holdsHeros);
            Bounce = new EnemySet(100, 9, allObjects, holdsHeros);
            
            //Associates two small splits with each split
            {
                int isActive = 0;
                List<Enemy> properSplitSet = splits.returnEnemySet();
                List<Enemy> properSmallEnemySet = smallSplit.returnEnemySet();
                foreach (Split inSplit in properSplitSet)
                {
                    foreach (SmallSplit inSmallSplit in properSmallEnemySet)
                    {
                        // Each split scans the whole small-split list and takes the first two that
                        // are not yet marked. setAssociated stops later splits from claiming the
                        // same ones, so if the list runs short, later splits get fewer or none.
                        if (isActive < 2 && !inSmallSplit.isAssociated())
                        {
                            inSplit.associateWithSmallSplitEnemy(inSmallSplit);
                            inSmallSplit.setAssociated();
                            isActive += 1;
                        }
                    }
                    isActive = 0;
                }

            }
            //init flashing display

            lvlDisplay = new XNACS1Rectangle(new Vector2(50,54),8,2,"");
            // The transparent fill and tint leave only the label text visible, and Update blinks
            // it by switching the label color.
            lvlDisplay.Color = Color.TransparentBlack;
            lvlDisplay.LabelColor = Color.White;
            lvlDisplay.TextureTintColor = Color.TransparentWhite;
            allObjects.AddToSet(lvlDisplay);
            flashLevelTimer = 0;
            levelPulseOn = false;
            pulseTimer = 0;
        }


        /// <summary>
        /// Called once per frame. The enemy groups update first, then the label blink, then the
        /// clock. The clock may raise the level and trigger a wave in the same call.
        /// </summary>
        public void Update(Hero[] ourHero)
        {
            tanks.Update(ourHero,counter);
            shieldEnemies.Update(ourHero,counter);
            splits.Update(ourHero,counter);
            smallSplit.Update(ourHero, counter);
            shooters.Update(ourHero,counter);
            swarms.Update(ourHero,counter);
            LeftRightPatrol.Update(ourHero, counter);
            UpDownPatrol.Update(ourHero, counter);
            Speed.Update(ourHero, counter);
            Bounce.Update(ourHero, counter);

            //update level display
            if(flashLevelTimer > 0)
            {
                // Trace after a level-up (phase on, timer 5): the hidden half runs while the timer
                // goes 5 down to 1. The tick that sees 1 flips the phase, reloads 5 and decrements
                // to 4, but still applies the old phase's color. Later halves therefore last four
                // ticks each, so 100 ticks give about twelve on-off cycles.
                if(levelPulseOn == true)
                {
                    if(pulseTimer == 1)
                    {
                        levelPulseOn = false;
                        pulseTimer = ticksPerPulse;
                    }
                    pulseTimer--;
                    lvlDisplay.LabelColor = Color.TransparentBlack;
                }
                else
                {
                    if (pulseTimer == 1)
                    {
                        levelPulseOn = true;
                        pulseTimer = ticksPerPulse;
                    }
                    pulseTimer--;
                    lvlDisplay.LabelColor = Color.White;
                }
                
                flashLevelTimer--;
            }
            else
            {
                // Outside a flash, the label stays solid white.
                lvlDisplay.LabelColor = Color.White;
            }

            // Rebuilt every frame so the text always matches the current level.
            lvlDisplay.Label = "Level: " + level;

            counter++;
            // counter runs 0 to 40, so one second is 41 Update calls, and a level lasts 30
            // seconds, or 1230 calls.
            if (counter > 40)
            {
                counter = 0;
                seconds++;
            }
            if (seconds > 30)
            {
                seconds = 1;
                level++;
                // Starts 100 ticks of blinking in the hidden phase, so the new number first
                // disappears and then pulses.
                flashLevelTimer = 100;
                levelPulseOn = true;
                pulseTimer = ticksPerPulse;
                XNACS1Base.PlayACue("General/LevelComplete");
            }

            // counter is 0 only on the call where it has just wrapped, so this fires once as
            // seconds reaches 5, 10, 15, 20, 25 and 30, giving six waves per level. Example
            // budget: level 1 with one hero gives 141 + 25 = 166, and with two heroes 166 × 1.5 =
            // 249.
            if (seconds % 5 == 0 && counter == 0)
            {
                    double amount = (141 + 25 * level) * (1 + (holdsHeros.Length - 1) * (.5));
                Wave(amount, holdsHeros);

            }


        }

        /// <summary>
        /// Adds points to the carried budget and keeps rolling while more than 140 remain. Each
        /// roll picks a pattern, whose multiplier toAdd scales the enemy's cost, and then an enemy
        /// type. A roll that costs too much is dropped and another is drawn. Example: with 166
        /// points, pattern 1 (×1) and a shooter (30) cost 30, leaving 136, which ends the loop and
        /// carries over.
        /// </summary>
        public void Wave(double points, Hero[] theHero)
        {
            pointsLeft += points;
            XNACS1Base.PlayACue("General/EnemyWarpsIn");
            while (pointsLeft > 140)
            {

                int whichEnemy = rand.Next(100);
                //Number goes up with level
                int sum = 40 + (level*4);
                // Higher levels widen the roll and unlock later patterns. At level 1 the roll is 0
                // to 43, so only patterns 1, 11, 2, 3, 4 and 5 can appear. Pattern 6 first appears
                // at level 4 (range 56), and pattern 10 needs a roll of 92 or more, first possible
                // at level 14.
                int randomWhichPattern = rand.Next(sum);
                int enemyType = 0;
                int enemyCost = 0;
                int pattern = 0;
                int toAdd = 0;

                // A roll below 12 gives pattern 1, and 12 to 24 give pattern 11.
                if(randomWhichPattern >= 0 && randomWhichPattern < 12)
                {
                    pattern = 1;
                    toAdd = 1;
                }
                else if (randomWhichPattern < 25)
                {
                    pattern = 11;
                    toAdd = 5;
                }
                else if (randomWhichPattern < 40)
                {
                    pattern = 2;
                    toAdd = 4;
                }
                else if (randomWhichPattern < 41)
                {
                    // Only a roll of exactly 40 lands here, and only 41 gives pattern 4, so both
                    // patterns stay rare at every level.
                    pattern = 3;
                    toAdd = 8;
                }
                else if (randomWhichPattern < 42)
                {
                    pattern = 4;
                    toAdd = 8;
                }
                else if (randomWhichPattern < 55)
                {
                    pattern = 5;
                    toAdd = 4;
                }
                else if (randomWhichPattern < 65)
                {
                    pattern = 6;
                    toAdd = 4;
                }

                else if (randomWhichPattern < 75)
                {
                    pattern = 7;
                    toAdd = 14;
                }
                else if (randomWhichPattern < 85)
                {
                    pattern = 8;
                    toAdd = 14;
                }
                else if (randomWhichPattern < 92)
                {
                    pattern = 9;
                    toAdd = 19;
                }
                else
                {
                    pattern = 10;
                    toAdd = 19;
                }



                // whichEnemy is 0 to 99, so the odds are: tank 2%, shield 13%, swarm 5%, split
                // 15%, shooter 20%, left-right patrol 10%, up-down patrol 10%, speed 5% and bounce
                // 20%.
                if (whichEnemy < 2)
                {
                    enemyType = 1;
                    enemyCost = 50;
                }
                else if (whichEnemy < 15)
                {
                    enemyType = 2;
                    enemyCost = 25;
                }
                else if (whichEnemy < 20)
                {
                    enemyType = 3;
                    enemyCost = 0;
                }
                else if (whichEnemy < 35)
                {
                    enemyType = 4;
                    enemyCost = 20;
                }
                else if (whichEnemy < 55)
                {
                    enemyType = 5;
                    enemyCost = 30;
                }

                else if (whichEnemy < 65)
                {
                    enemyType = 6;
                    enemyCost = 15;
                }
                else if (whichEnemy < 75)
                {
                    enemyType = 7;
                    enemyCost = 15;
                }
                else if (whichEnemy < 80)
                {
                    enemyType = 8;
                    enemyCost = 30;
                }
                else
                {
                    enemyType = 9;
                    enemyCost = 15;
                }
                // The comparison is strict, so a cost equal to the budget is refused. Swarms cost
                // 0 here and always pass; they pay a flat 50 below instead.
                waveCost = enemyCost*toAdd;
                if (waveCost < pointsLeft)
                {
                    pointsLeft -= waveCost;
                    // One hero is picked per purchase and handed to SpawnPatternX together with
                    // the pattern.
                    int whichHeroToSpawnRandomly = XNACS1Base.RandomInt(0, theHero.Length);
                    switch (enemyType)
                    {
                        case 1:
                            //Tank
                            tanks.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;
                        case 2:
                            //ShieldEnemy
                            shieldEnemies.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;
                        case 3:
                            //Swarm
                            for (int dontAdd = 0; dontAdd < 50; dontAdd += toAdd)
                            {
                                swarms.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            }
                            pointsLeft -= 50;//To prevent swarm from taking up too much of the pot
                            break;

                        case 4:
                            //Splits
                            splits.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;
                        case 5:
                            //Shooter
                            shooters.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;
                        case 6:
                            LeftRightPatrol.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;
                        case 7:
                            UpDownPatrol.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;
                        case 8:
                            Speed.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;
                        case 9:
                            Bounce.SpawnPatternX(theHero[whichHeroToSpawnRandomly], pattern);
                            break;

                    }
                }
            }
        }

        //Changes the textures for all the types of enemys. Only valid are 1-4 which corrispond to a varient
        //of textures for enemys
        public void ChangeTextures(int type)
        {
            // All ten groups, small splits included, switch together so every enemy uses the same
            // variant.
            if (type > 0 && type < 5)
            {
                shieldEnemies.ChangeTexture(type);
                shooters.ChangeTexture(type);
                swarms.ChangeTexture(type);
                tanks.ChangeTexture(type);
                splits.ChangeTexture(type);
                smallSplit.ChangeTexture(type);
                LeftRightPatrol.ChangeTexture(type);
                UpDownPatrol.ChangeTexture(type);
                Speed.ChangeTexture(type);
                Bounce.ChangeTexture(type);

            }
        }
        public int GetLevel()
        {
            return level;
        }
    }
}
