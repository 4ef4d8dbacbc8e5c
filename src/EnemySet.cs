/*
 * Runs one kind of enemy as a fixed pool and decides where pool members appear, how they keep
 * apart and what happens when they die. The constructor builds every enemy of the chosen kind once
 * and hides it. SpawnPatternX then pulls free members out of the pool through SpawnEnemy and
 * nextAvailableEnemy and places them at fixed or hero-relative spots. Update, called each frame,
 * moves the visible members, pushes close pairs apart and tests them against each hero's bullets,
 * and the bomb bullets while the bomb timer runs. A death goes through getParticles, which plays
 * the burst and parks the enemy off screen, where inDrawSet being false marks it free for reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    class EnemySet
    {
        /// <summary>
        /// variables for maintaining and collecting the enemies in the game
        /// </summary>
        private List<Enemy> listEnemySet;
        /// <summary>
        /// Shared scratch position. It is still (0,0) while the constructor runs, so every pooled
        /// enemy and emitter is created at the origin, and later the spawn patterns overwrite it
        /// before each SpawnEnemy call.
        /// </summary>
        private Vector2 pos = new Vector2(0.0f, 0.0f); // used to input specific positions for specific enemies
        /// <summary>
        /// The constructor argument kept here. Update uses it to choose the separation radius; 3
        /// gets a wider one than the rest.
        /// </summary>
        private int enemyT;
        /// <summary>
        /// Scratch vector reused in Update's pair loops for the offset from the current enemy to
        /// the other one.
        /// </summary>
        Vector2 tangent;
        /// <summary>
        /// The constructor assigns this once per pool member, so it ends up holding only the
        /// emitter made last. Every emitter is added to the primitive set, but getParticles fires
        /// only this one.
        /// </summary>
        XNACS1ParticleEmitter.ExplodeEmitter ParticleExplode; // particles
        /// <summary>
        /// Used by SpawnEnemy to keep spawns off the rows and columns of every hero. getParticles
        /// also reads the weapon number of the first entry.
        /// </summary>
        private Hero[] holdsHeros; // the heroes, used to keep spawns away from them

        /// <summary>
        /// Constructor for the enemy set that sets the amount of enemies that are present at a given time, the type of enemy and 
        /// the set of objects involved with it.
        /// </summary>
        /// <param name="maxEnemies"></param>
        /// <param name="enemyType"></param>
        /// <param name="allObjects"></param>
        /// <param name="theHeros"></param>
        public EnemySet(int maxEnemies, int enemyType, XNACS1PrimitiveSet allObjects, Hero[] theHeros)
        {
            // Keep the full hero array now, because SpawnEnemy later tests against all heroes, not
            // only the one a pattern is aimed at.
            holdsHeros = theHeros;
            enemyT = enemyType;
            tangent = new Vector2();
            
            // the constructor essentially fills up the enemy list for use later, the current set of enemies will hold the objects
            // used in the game, and sets the enemies to what type of enemy they will be
            listEnemySet = new List<Enemy>();
            // Builds exactly maxEnemies members, which caps how many can be on screen at once.
            // With zero, nextAvailableEnemy has no element 0 to fall back on.
            for (int i = 0; i < maxEnemies; i++)
            {
                
                Enemy newEnemy;
                // Types 1 to 9 each pick a class, and any other value, 0 or 10 for example, falls
                // to SmallSplit. The emitters differ only in their last argument, so a Swarm (3)
                // gets 4.0 where a Tank (1) gets 25.0.
                switch (enemyType)
                {
                    case 1:
                        newEnemy = new Tank(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 25.0f);
                        break;
                    case 2:
                        newEnemy = new ShieldEnemy(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 15.0f);
                        break;
                    case 3:
                        newEnemy = new Swarm(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 4.0f);
                        break;
                    case 4:
                        newEnemy = new Split(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 15.0f);
                        break;
                    case 5:
                        newEnemy = new Shooter(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 10.0f);
                        break;
                    case 6:
                        newEnemy = new LeftRightPatrol(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 15.0f);
                        break;
                    case 7:
                        newEnemy = new UpDownPatrol(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 4.0f);
                        break;
                    case 8:
                        newEnemy = new Speed(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 15.0f);
                        break;
                    case 9:
                        newEnemy = new Bounce(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 10.0f);
                        break;
                    default:
                        newEnemy = new SmallSplit(pos, allObjects);
                        ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(pos, 20, 0.5f, "Particle011", Color.TransparentWhite, 15.0f);
                        break;
                }
                // adds enemies to the list for later use, specifically for the collection of specific enemies for a spawn
                listEnemySet.Add(newEnemy);
                newEnemy.RemoveFromAutoDrawSet(); // enemies are not auto drawn until they spawn
                // add particles to the object set for use
                allObjects.AddToSet(ParticleExplode);
            }
        }
        /// <summary>
        /// Updates the enemy set in order to maintain enemies and checks interactions as a whole rather than a singleton process
        /// </summary>
        /// <param name="theHero"></param>
        /// <param name="counter"></param>
        public void Update(Hero[] theHero, int counter)
        { // takes in the heroes for use with the enemys targeting so that they travel towards the hero
            // Only visible members are updated. A member whose inDrawSet is false is parked in the
            // pool waiting for SpawnEnemy.
            foreach (Enemy e in listEnemySet)
            { // checks the list to see which enemies are in the draw set
                if (e.inDrawSet)
                {
                    // A true result from the enemy's own update sends it to getParticles. That
                    // plays the burst and moves it to the off-screen parking spot.
                    bool destr = e.Update(theHero); // if the enemy is in the draw set then it will update
                    if(destr)
                    {
                        getParticles(e);
                    }
                    // Every visible enemy is compared with every visible enemy, so the cost grows
                    // with the square of the visible count.
                    switch (enemyT)
                    { // the separation distance depends on the enemy type
                        case 3:
                            // Swarm separation: pairs closer than the square root of 30, about
                            // 5.48 units, get pushed apart.
                            foreach (Enemy en in listEnemySet)
                            { //swarm | checks against enemies in the list
                                if (en.inDrawSet)
                                {
                                    tangent = en.Center - e.Center; // uses the tangent vector to smooth the op against the list
                                    // The Center inequality skips the enemy itself. It also skips
                                    // any other enemy sitting on exactly the same point, so two
                                    // members spawned at one spot are not pushed apart here.
                                    if (e.Center != en.Center && tangent.LengthSquared() < 30)
                                    {
                                        e.Separate(en, tangent);
                                    }
                                }
                            }
                            break;
                        case 5:
                            // Type 5 uses the same radius as the default case, the square root of
                            // 20, about 4.47 units.
                            foreach (Enemy e1 in listEnemySet)
                            {
                                if (e1.inDrawSet)
                                {
                                    tangent = e1.Center - e.Center;
                                    if (e.Center != e1.Center && tangent.LengthSquared() < 20)
                                    {
                                        e.Separate(e1, tangent);
                                    }
                                }
                            }
                            break;
                        default:
                            // All other types: an offset of (3,3) has squared length 18, under 20,
                            // so that pair separates. An offset of (4,3) gives 25 and is left
                            // alone.
                            foreach (Enemy e1 in listEnemySet)
                            {
                                if (e1.inDrawSet)
                                {
                                    tangent = e1.Center - e.Center;
                                    if (e.Center != e1.Center && tangent.LengthSquared() < 20)
                                    {
                                        e.Separate(e1, tangent);
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            // after the check to see if enemies are present, the enemy will collide with the bullets
            for (int j = 0; j < theHero.Length; j++)
            {
                // Each hero's normal bullets are tested against every visible enemy. A bullet that
                // hits several enemies in one frame can score on each of them.
                BulletParent[] bullets = theHero[j].GetWeapon().GetBullets();
                for (int k = 0; k < bullets.Length; k++)
                {
                    if (bullets[k].inDrawSet)
                    {
                        foreach (Enemy g in listEnemySet)
                        {
                            if (g.inDrawSet)
                            {
                                bool b = g.BulletCollide(bullets[k]); // if theres a collision, i.e. the hero shoots at the enemy with the blaster shot, the enemy will "blow up"
                                if (b != true) // makes sure the bullet interacts when it exists and there is no "blink exist"
                                {
                                    // A false result from BulletCollide is the case that scores.
                                    // The enemy explodes and is parked, and its GivePoints value
                                    // goes to the hero who fired.
                                    getParticles(g);
                                    theHero[j].GetPoints(g.GivePoints());
                                }
                            }
                        }
                    }
                }
                // Special bullets count only while this hero's bomb timer is positive. Otherwise
                // they are skipped even if they are still drawn.
                if (theHero[j].GetBombTimer() > 0)
                {
                    // Special bullets get the same false-means-hit handling as normal bullets and
                    // score for the same hero.
                    BulletParent[] specialBullets = theHero[j].GetSpecial().GetBullets();
                    for (int s = 0; s < specialBullets.Length; s++)
                    {
                        if (specialBullets[s].inDrawSet)
                        {
                            foreach (Enemy g in listEnemySet)
                            {
                                if (g.inDrawSet)
                                {
                                    bool b = g.BulletCollide(specialBullets[s]); // if theres a collision, i.e. the hero hits the enemy with the special, the enemy will "blow up"
                                    if (b != true) // makes sure the bullet interacts when it exists and there is no "blink exist"
                                    {
                                        getParticles(g);
                                        theHero[j].GetPoints(g.GivePoints());
                                    }
                                }
                            }
                        }
                    }
                }
            }

                
        }
        /// <summary>
        /// Overall method to call the specific spawns
        /// </summary>
        /// <param name="theHero"></param>
        /// <param name="patternNum"></param>
        /// <returns></returns>
        public bool SpawnPatternX(Hero theHero, int patternNum)
        { // switch statement to determine which pattern is being used
            // Patterns 1 to 11 return true even when SpawnEnemy drops every spot. Only an unknown
            // number returns false, with nothing spawned.
            switch (patternNum)
            {
                case 1:
                    // Pattern 1 is fixed at one random enemy per call.
                    SpawnPattern1(theHero, 1); // random single spawns, the number indicates how many will spawn
                    return true;
                case 2:
                    SpawnPattern2(theHero); // takes the hero as a parameter in order to check for no collisions between enemies and the hero upon spawning
                    return true;
                case 3:
                    SpawnPattern3(theHero);
                    return true;
                case 4:
                    SpawnPattern4(theHero);
                    return true;
                case 5:
                    SpawnPattern5(theHero);
                    return true;
                case 6:
                    SpawnPattern6(theHero);
                    return true;
                case 7:
                    SpawnPattern7(theHero);
                    return true;
                case 8:
                    SpawnPattern8(theHero);
                    return true;
                case 9:
                    SpawnPattern9(theHero);
                    return true;
                case 10:
                    SpawnPattern10(theHero);
                    return true;
                case 11:
                    SpawnPattern11(theHero);
                    return true;
                default: // a default argument, meaning if the pattern is called that doesnt exist or the pattern is not defined for the enemy set, 
                    // nothing is called and false will be returned
                    return false;
            }
        }
        /// <summary>
        /// Essentially methods to handle the spawns as a whole
        /// </summary>
        /// <param name="center"></param>
        /// <param name="theHero"></param>
        private void SpawnEnemy(Vector2 center, Hero theHero)
        { // spawns only inside the world and not in line with any hero
           
            // The bounds are strict, 0 to 100 across and 0 to 56 up. A spot exactly on an edge, or
            // off the world, is dropped without a spawn.
            if (center.X > 0 && center.X < 100 && center.Y > 0 && center.Y < 56)
            {
                Boolean spawnOvertake = false;
                // A spot is refused if it lines up with any hero on either axis. With a hero at
                // (50,28), (53,5) fails on X and (10,30) fails on Y, while (60,40) passes. This is
                // a row and column test, not a distance test.
                for (int i = 0; i < holdsHeros.Length; i++)
                {
                    if (center.X - (holdsHeros[i].CenterX) > -5 && center.X - (holdsHeros[i].CenterX) < 5)
                    {
                        spawnOvertake = true;
                    }
                    if (center.Y - (holdsHeros[i].CenterY) > -5 && center.Y - (holdsHeros[i].CenterY) < 5)
                    {
                        spawnOvertake = true;
                    }
                }
                if (!spawnOvertake)
                {
                    // Takes a free pool member. When none is free it gets member 0, which is then
                    // moved here even though it is already on screen.
                    Enemy spawnedE = nextAvailableEnemy(); // takes the next enemy and places it at the given position

                    spawnedE.Center = center;
                    spawnedE.AddToAutoDrawSet();
                    // Set after AddToAutoDrawSet so the member is both visible and moving on the
                    // frame it reappears.
                    spawnedE.ShouldTravel = true;
                    // vector adjustments
                    Vector2 toHero = theHero.Center - spawnedE.Center; // points the enemy towards the hero
                    Single dist = toHero.LengthSquared();
                    toHero = toHero / dist;
                    // The offset to theHero is divided by its squared length, giving a vector of
                    // length one over the distance. An offset of (30,40) has squared length 2500
                    // and gives (0.012,0.016).
                    spawnedE.FrontDirection = spawnedE.VelocityDirection = toHero;
                }
            }
        }

        /// <summary>
        /// Linear scan for the first member with inDrawSet false, in list order. Member 0 is the
        /// fallback, so the list must hold at least one enemy.
        /// </summary>
        private Enemy nextAvailableEnemy()
        {
            Enemy nextEnemy = this.listEnemySet.ElementAt(0);
            for (int i = 0; i < this.listEnemySet.Count(); i++)
            {
                if (this.listEnemySet.ElementAt(i).inDrawSet == false)
                {
                    nextEnemy = this.listEnemySet.ElementAt(i);
                    break;
                }
            }
            return nextEnemy;
        }
        /// <summary>
        /// Pattern 1
        /// </summary>
        /// <param name="theHero"></param>
        /// <param name="NumAtOnce"></param>
        private void SpawnPattern1(Hero theHero, int NumAtOnce)
        { // random spread spawns, a range is used around the coordinants of the world
            // Random spots across the world bounds. A spot within 20 units of theHero is redrawn
            // by stepping i back, so the loop runs until NumAtOnce spots have been tried at a
            // distance. SpawnEnemy may still drop some of them.
            for (int i = 0; i < NumAtOnce; i++)
            {
                pos.X = XNACS1Base.RandomFloat(XNACS1Base.World.WorldMin.X, XNACS1Base.World.WorldMax.X);
                pos.Y = XNACS1Base.RandomFloat(XNACS1Base.World.WorldMin.Y, XNACS1Base.World.WorldMax.Y);
                Vector2 dist = pos - theHero.Center; // positions too close to the hero are retried
                float test = dist.Length();
                if (test < 20)
                {
                    // Undoes this iteration's count so the loop draws a replacement spot, not one
                    // fewer enemy.
                    i--;
                }
                else
                { SpawnEnemy(pos, theHero); }
            }
        }
        /// <summary>
        /// Pattern 2
        /// </summary>
        /// <param name="theHero"></param>
        private void SpawnPattern2(Hero theHero)
        {
            /// In this case the positions are coded as a means of giving every corner a spawn
            pos.X = 2.0f;
            // Corners inset 2 units from the 100 by 56 bounds so they pass SpawnEnemy's strict
            // edge test. The order is bottom-left, top-left, top-right, bottom-right.
            pos.Y = 2.0f;
            SpawnEnemy(pos, theHero);

            pos.X = 2.0f;
            pos.Y = 54.0f;
            SpawnEnemy(pos, theHero);

            pos.X = 98.0f;
            pos.Y = 54.0f;
            SpawnEnemy(pos, theHero);

            pos.X = 98.0f;
            pos.Y = 2.0f;
            SpawnEnemy(pos, theHero);
        }

        /// <summary>
        /// Six spots 20 units from theHero, four on its axes and two diagonal to its right. The
        /// axis spots share a coordinate with theHero, so if theHero is in holdsHeros, SpawnEnemy
        /// drops them and only the diagonals can appear.
        /// </summary>
        private void SpawnPattern3(Hero theHero)
        {
            /// spawns enemies around the player at a distance
            pos.X = theHero.CenterX + 20.0f;
            pos.Y = theHero.CenterY;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX - 20.0f;
            pos.Y = theHero.CenterY;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX;
            pos.Y = theHero.CenterY + 20.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX;
            pos.Y = theHero.CenterY - 20.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX + 20.0f;
            pos.Y = theHero.CenterY + 20.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX + 20.0f;
            pos.Y = theHero.CenterY - 20.0f;
            SpawnEnemy(pos, theHero);


        }

        /// <summary>
        /// Like pattern 3, but with all four diagonals. These use 14 on each axis, about 19.8 units
        /// out, so all eight spots sit near the same 20-unit radius.
        /// </summary>
        private void SpawnPattern4(Hero theHero)
        {
            /// spawns enemies around the player far at a distance
            pos.X = theHero.CenterX + 20.0f;
            pos.Y = theHero.CenterY;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX - 20.0f;
            pos.Y = theHero.CenterY;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX;
            pos.Y = theHero.CenterY + 20.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX;
            pos.Y = theHero.CenterY - 20.0f;
            SpawnEnemy(pos, theHero);

            // The diagonal offsets change both coordinates by 14, clear of the 5-unit row and
            // column test for this hero.
            pos.X = theHero.CenterX + 14.0f;
            pos.Y = theHero.CenterY + 14.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX + 14.0f;
            pos.Y = theHero.CenterY - 14.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX - 14.0f;
            pos.Y = theHero.CenterY + 14.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX - 14.0f;
            pos.Y = theHero.CenterY - 14.0f;
            SpawnEnemy(pos, theHero);
        }

        /// <summary>
        /// Offsets of 35 on a 56-unit-high world: the upper spot needs the hero's Y below 21 and
        /// the lower one needs it above 35, so at most one vertical spot can land in bounds.
        /// </summary>
        private void SpawnPattern5(Hero theHero)
        {
            /// spawns enemies around the player in a cross pattern
            pos.X = theHero.CenterX + 35.0f;
            pos.Y = theHero.CenterY;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX - 35.0f;
            pos.Y = theHero.CenterY;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX;
            pos.Y = theHero.CenterY + 35.0f; 
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX;
            pos.Y = theHero.CenterY - 35.0f;
            SpawnEnemy(pos, theHero);
        }

        /// <summary>
        /// Diagonal offsets of 24, about 33.9 units out. Near a wall, the spots on that side fall
        /// outside the bounds and are dropped.
        /// </summary>
        private void SpawnPattern6(Hero theHero)
        {
            /// spawns enemies around the player in an x pattern
            pos.X = theHero.CenterX + 24.0f;
            pos.Y = theHero.CenterY + 24.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX + 24.0f;
            pos.Y = theHero.CenterY - 24.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX - 24.0f;
            pos.Y = theHero.CenterY + 24.0f;
            SpawnEnemy(pos, theHero);

            pos.X = theHero.CenterX - 24.0f;
            pos.Y = theHero.CenterY - 24.0f;
            SpawnEnemy(pos, theHero);

        }

        /// <summary>
        /// Column at x = 2, top to bottom from y = 54 down to 2 in steps of 4, fourteen spots in
        /// all, used by pattern 7.
        /// </summary>
        Vector2 sevenPos1 = new Vector2(2.0f, 54.0f);
        Vector2 sevenPos2 = new Vector2(2.0f, 50.0f);
        Vector2 sevenPos3 = new Vector2(2.0f, 46.0f);
        Vector2 sevenPos4 = new Vector2(2.0f, 42.0f);
        Vector2 sevenPos5 = new Vector2(2.0f, 38.0f);
        Vector2 sevenPos6 = new Vector2(2.0f, 34.0f);
        Vector2 sevenPos7 = new Vector2(2.0f, 30.0f);
        Vector2 sevenPos8 = new Vector2(2.0f, 26.0f);
        Vector2 sevenPos9 = new Vector2(2.0f, 22.0f);
        Vector2 sevenPos10 = new Vector2(2.0f, 18.0f);
        Vector2 sevenPos11 = new Vector2(2.0f, 14.0f);
        Vector2 sevenPos12 = new Vector2(2.0f, 10.0f);
        Vector2 sevenPos13 = new Vector2(2.0f, 6.0f);
        Vector2 sevenPos14 = new Vector2(2.0f, 2.0f);

        /// <summary>
        /// Matching fourteen-spot column at x = 98, used by pattern 8.
        /// </summary>
        Vector2 eightPos1 = new Vector2(98.0f, 54.0f);
        Vector2 eightPos2 = new Vector2(98.0f, 50.0f);
        Vector2 eightPos3 = new Vector2(98.0f, 46.0f);
        Vector2 eightPos4 = new Vector2(98.0f, 42.0f);
        Vector2 eightPos5 = new Vector2(98.0f, 38.0f);
        Vector2 eightPos6 = new Vector2(98.0f, 34.0f);
        Vector2 eightPos7 = new Vector2(98.0f, 30.0f);
        Vector2 eightPos8 = new Vector2(98.0f, 26.0f);
        Vector2 eightPos9 = new Vector2(98.0f, 22.0f);
        Vector2 eightPos10 = new Vector2(98.0f, 18.0f);
        Vector2 eightPos11 = new Vector2(98.0f, 14.0f);
        Vector2 eightPos12 = new Vector2(98.0f, 10.0f);
        Vector2 eightPos13 = new Vector2(98.0f, 6.0f);
        Vector2 eightPos14 = new Vector2(98.0f, 2.0f);

        /// <summary>
        /// Row at y = 54, from x = 5 to 95 in steps of 5, nineteen spots in all, used by pattern 9.
        /// </summary>
        Vector2 ninePos1 = new Vector2(5.0f, 54.0f);
        Vector2 ninePos2 = new Vector2(10.0f, 54.0f);
        Vector2 ninePos3 = new Vector2(15.0f, 54.0f);
        Vector2 ninePos4 = new Vector2(20.0f, 54.0f);
        Vector2 ninePos5 = new Vector2(25.0f, 54.0f);
        Vector2 ninePos6 = new Vector2(30.0f, 54.0f);
        Vector2 ninePos7 = new Vector2(35.0f, 54.0f);
        Vector2 ninePos8 = new Vector2(40.0f, 54.0f);
        Vector2 ninePos9 = new Vector2(45.0f, 54.0f);
        Vector2 ninePos10 = new Vector2(50.0f, 54.0f);
        Vector2 ninePos11 = new Vector2(55.0f, 54.0f);
        Vector2 ninePos12 = new Vector2(60.0f, 54.0f);
        Vector2 ninePos13 = new Vector2(65.0f, 54.0f);
        Vector2 ninePos14 = new Vector2(70.0f, 54.0f);
        Vector2 ninePos15 = new Vector2(75.0f, 54.0f);
        Vector2 ninePos16 = new Vector2(80.0f, 54.0f);
        Vector2 ninePos17 = new Vector2(85.0f, 54.0f);
        Vector2 ninePos18 = new Vector2(90.0f, 54.0f);
        Vector2 ninePos19 = new Vector2(95.0f, 54.0f);

        /// <summary>
        /// Matching nineteen-spot row at y = 2, used by pattern 10.
        /// </summary>
        Vector2 tenPos1 = new Vector2(5.0f, 2.0f);
        Vector2 tenPos2 = new Vector2(10.0f, 2.0f);
        Vector2 tenPos3 = new Vector2(15.0f, 2.0f);
        Vector2 tenPos4 = new Vector2(20.0f, 2.0f);
        Vector2 tenPos5 = new Vector2(25.0f, 2.0f);
        Vector2 tenPos6 = new Vector2(30.0f, 2.0f);
        Vector2 tenPos7 = new Vector2(35.0f, 2.0f);
        Vector2 tenPos8 = new Vector2(40.0f, 2.0f);
        Vector2 tenPos9 = new Vector2(45.0f, 2.0f);
        Vector2 tenPos10 = new Vector2(50.0f, 2.0f);
        Vector2 tenPos11 = new Vector2(55.0f, 2.0f);
        Vector2 tenPos12 = new Vector2(60.0f, 2.0f);
        Vector2 tenPos13 = new Vector2(65.0f, 2.0f);
        Vector2 tenPos14 = new Vector2(70.0f, 2.0f);
        Vector2 tenPos15 = new Vector2(75.0f, 2.0f);
        Vector2 tenPos16 = new Vector2(80.0f, 2.0f);
        Vector2 tenPos17 = new Vector2(85.0f, 2.0f);
        Vector2 tenPos18 = new Vector2(90.0f, 2.0f);
        Vector2 tenPos19 = new Vector2(95.0f, 2.0f);


        /// <summary>
        /// Used for puzzle based spawns, meaning i.e. places to avoid and stay away from
        /// </summary>
        /// <param name="theHero"></param>

        private void SpawnPattern7(Hero theHero)
        {
            //x 2
            SpawnEnemy(sevenPos1, theHero);
            // Every spot in this column shares x = 2, so a hero within 5 units of that X blocks
            // the whole column. A hero's Y also blocks the two or three spots near its row.
            SpawnEnemy(sevenPos2, theHero);
            SpawnEnemy(sevenPos3, theHero);
            SpawnEnemy(sevenPos4, theHero);
            SpawnEnemy(sevenPos5, theHero);
            SpawnEnemy(sevenPos6, theHero);
            SpawnEnemy(sevenPos7, theHero);
            SpawnEnemy(sevenPos8, theHero);
            SpawnEnemy(sevenPos9, theHero);
            SpawnEnemy(sevenPos10, theHero);
            SpawnEnemy(sevenPos11, theHero);
            SpawnEnemy(sevenPos12, theHero);
            SpawnEnemy(sevenPos13, theHero);
            SpawnEnemy(sevenPos14, theHero);
        }

        private void SpawnPattern8(Hero theHero)
        { // x 98
            // Same as pattern 7 on the right edge. A pool smaller than fourteen runs out partway,
            // and the remaining calls keep moving member 0.
            SpawnEnemy(eightPos1, theHero);
                SpawnEnemy(eightPos2, theHero);
                SpawnEnemy(eightPos3, theHero);
                SpawnEnemy(eightPos4, theHero);
                SpawnEnemy(eightPos5, theHero);
                SpawnEnemy(eightPos6, theHero);
                SpawnEnemy(eightPos7, theHero);
                SpawnEnemy(eightPos8, theHero);
                SpawnEnemy(eightPos9, theHero);
                SpawnEnemy(eightPos10, theHero);
                SpawnEnemy(eightPos11, theHero);
                SpawnEnemy(eightPos12, theHero);
                SpawnEnemy(eightPos13, theHero);
                SpawnEnemy(eightPos14, theHero);
        }

        private void SpawnPattern9(Hero theHero)
        {
            // y = 54
            SpawnEnemy(ninePos1, theHero);
            // Top-row version. A hero with X within 5 of a spot removes that spot, and a hero
            // above y = 49 removes the whole row.
            SpawnEnemy(ninePos2, theHero);
            SpawnEnemy(ninePos3, theHero);
            SpawnEnemy(ninePos4, theHero);
            SpawnEnemy(ninePos5, theHero);
            SpawnEnemy(ninePos6, theHero);
            SpawnEnemy(ninePos7, theHero);
            SpawnEnemy(ninePos8, theHero);
            SpawnEnemy(ninePos9, theHero);
            SpawnEnemy(ninePos10, theHero);
            SpawnEnemy(ninePos11, theHero);
            SpawnEnemy(ninePos12, theHero);
            SpawnEnemy(ninePos13, theHero);
            SpawnEnemy(ninePos14, theHero);
            SpawnEnemy(ninePos15, theHero);
            SpawnEnemy(ninePos16, theHero);
            SpawnEnemy(ninePos17, theHero);
            SpawnEnemy(ninePos18, theHero);
            SpawnEnemy(ninePos19, theHero);
        }

        private void SpawnPattern10(Hero theHero)
        {
            //y = 2
            SpawnEnemy(tenPos1, theHero);
            // Bottom-row version. A hero below y = 7 removes the whole row.
            SpawnEnemy(tenPos2, theHero);
            SpawnEnemy(tenPos3, theHero);
            SpawnEnemy(tenPos4, theHero);
            SpawnEnemy(tenPos5, theHero);
            SpawnEnemy(tenPos6, theHero);
            SpawnEnemy(tenPos7, theHero);
            SpawnEnemy(tenPos8, theHero);
            SpawnEnemy(tenPos9, theHero);
            SpawnEnemy(tenPos10, theHero);
            SpawnEnemy(tenPos11, theHero);
            SpawnEnemy(tenPos12, theHero);
            SpawnEnemy(tenPos13, theHero);
            SpawnEnemy(tenPos14, theHero);
            SpawnEnemy(tenPos15, theHero);
            SpawnEnemy(tenPos16, theHero);
            SpawnEnemy(tenPos17, theHero);
            SpawnEnemy(tenPos18, theHero);
            SpawnEnemy(tenPos19, theHero);
        }

        /// <summary>
        /// Scratch centre for pattern 11, kept as fields and overwritten on each call.
        /// </summary>
        float X;
        float Y;

        /// <summary>
        /// Moves 40 across and 18 up or down, toward the half of the world the hero is not in, then
        /// spawns five spots around that centre. With the hero at (70,10): X = 30, Y = 28, giving
        /// spots (35,33), (30,28), (25,23), (35,23) and (25,33).
        /// </summary>
        private void SpawnPattern11(Hero theHero)
        {
            // determines which quadrant the hero is residing in in order to allow the enemies to spawn into the other quadrants of the
            // field
            if (theHero.CenterX > 50)
            {
                X = theHero.CenterX - 40.0f;
            }
            else
            {
                X = theHero.CenterX + 40.0f;
            }

            if (theHero.CenterY > 28)
            {
                Y = theHero.CenterY - 18.0f;
            }
            else
            {
                Y = theHero.CenterY + 18.0f;
            }

            // The four corners and the centre, 5 units apart on each axis, all away from the
            // hero's row and column for this hero.
            pos.X = X + 5;
            pos.Y = Y + 5;
            SpawnEnemy(pos, theHero);

            pos.X = X;
            pos.Y = Y;
            SpawnEnemy(pos, theHero);

            pos.X = X - 5; pos.Y = Y - 5;
            SpawnEnemy(pos, theHero);

            pos.X = X + 5;
            pos.Y = Y - 5;
            SpawnEnemy(pos, theHero);

            pos.X = X - 5;
            pos.Y = Y + 5;
            SpawnEnemy(pos, theHero);
        }

        /// <summary>
        /// Returns the live pool list itself, so a caller that adds, removes or reorders members
        /// changes what nextAvailableEnemy and Update see.
        /// </summary>
        public List<Enemy> returnEnemySet()
        {
            return listEnemySet;
        }

        /// <summary>
        /// Plays the death burst for e with the one stored emitter, then parks e. Update calls it
        /// for self-reported deaths and for scoring bullet hits.
        /// </summary>
        public void getParticles(Enemy e)
        {
            ParticleExplode.Center = e.Center;
            // The burst size follows the enemy's own type from GetEType, not this set's type. Each
            // case fires twice, once per colour, so type 1 emits 150 plus 150.
            switch (e.GetEType())
            {
                case 1:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(150);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(150);
                    break;
                case 2:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(70);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(70);
                    break;
                case 3:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(10);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(10);
                    break;
                case 4:
                    ParticleExplode.Center = e.Center;
                    // Only the first hero's weapon number decides this. When it is 1, the burst is
                    // 100 single-particle shots, each in a random opaque colour instead of the
                    // enemy's two colours.
                    if (holdsHeros[0].returnWepNum() == 1)
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            // Each channel is a random float from 0 to 255 cast to byte, with
                            // alpha fixed at 255.
                            Color newC1 = new Color((byte)(XNACS1Base.RandomFloat(0, 255)), (byte)(XNACS1Base.RandomFloat(0, 255)), (byte)(XNACS1Base.RandomFloat(0, 255)), (byte)255);
                            ParticleExplode.DefaultColor = newC1;
                            ParticleExplode.Explode(1);
                        }
                    }
                    else
                    {
                        ParticleExplode.DefaultColor = e.Color;
                        ParticleExplode.Explode(100);
                        ParticleExplode.DefaultColor = e.Color2;
                        ParticleExplode.Explode(100);
                    }
                    break;
                case 5:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(70);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(70);
                    break;
                case 6:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(70);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(70);
                    break;
                case 7:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(70);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(70);
                    break;
                case 8:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(70);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(70);
                    break;
                case 9:
                    ParticleExplode.Center = e.Center;
                    ParticleExplode.DefaultColor = e.Color;
                    ParticleExplode.Explode(70);
                    ParticleExplode.DefaultColor = e.Color2;
                    ParticleExplode.Explode(70);
                    break;
                default:
                    ParticleExplode.Center = e.Center;
                    // Same weapon-dependent choice as type 4, used for every type outside 1 to 9.
                    if (holdsHeros[0].returnWepNum() == 1)
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            Color newC1 = new Color((byte)(XNACS1Base.RandomFloat(0, 255)), (byte)(XNACS1Base.RandomFloat(0, 255)), (byte)(XNACS1Base.RandomFloat(0, 255)), (byte)255);
                            ParticleExplode.DefaultColor = newC1;
                            ParticleExplode.Explode(1);
                        }
                    }
                    else
                    {
                        ParticleExplode.DefaultColor = e.Color;
                        ParticleExplode.Explode(100);
                        ParticleExplode.DefaultColor = e.Color2;
                        ParticleExplode.Explode(100);
                    }
                    break;
            }
            // Parks e at (-10,-10), outside SpawnEnemy's bounds, so the dead enemy is off screen
            // until the pool hands it out again.
            e.Center = position;
        }

        /// <summary>
        /// Values 1 to 4 are passed to every pool member, free or visible. Any other value leaves
        /// all textures as they are.
        /// </summary>
        public void ChangeTexture(int type)
        {
            // All four branches make the same call, so the checks only limit which values are
            // forwarded.
            if(type == 1)
            {
                foreach(Enemy e in listEnemySet)
                {
                    e.changeTexture(type);
                }
            }
            else if(type == 2)
            {
                foreach (Enemy e in listEnemySet)
                {
                    e.changeTexture(type);
                }
            }
            else if (type == 3)
            {
                foreach (Enemy e in listEnemySet)
                {
                    e.changeTexture(type);
                }
            }
            else if (type == 4)
            {
                foreach (Enemy e in listEnemySet)
                {
                    e.changeTexture(type);
                }
            }
            
        }
        // Where a destroyed enemy is parked, off screen, as Split holds its hidden parent.
        Vector2 position = new Vector2(-10.0f);
    }
}
