/*
 * Runs a single pickup on the field that alternates between hidden and shown. It waits a random
 * spawn delay, then appears at a random spot; if no hero touches it within a random time, it hides
 * and rerolls. Each roll is one of eight pickups: a weapon passed to Hero.NewWeapon or a power-up
 * passed to Hero.GetPowerUp. In PvP the spot is redrawn until it clears every obstacle. After a
 * weapon pickup, weaponThemeChangeNeeded reports it once and returnHeroThatPicksUp gives the
 * hero's index.
 */
using System.Collections.Generic;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    public class WeaponGenerator : XNACS1Circle
    {
        private const int numWeapons = 8;
        /// <summary>
        /// The timers count frames, one per Update: the pickup stays hidden for 100 to 200, then
        /// stays collectible for 120 to 400.
        /// </summary>
        private const int minTimeToGet = 120;
        private const int maxTimeToGet = 400;
        private const int minTimeToSpawn = 100;
        private const int maxTimeToSpawn = 200;

        private int timerToGet;
        private int timerToSpawn;
        private bool giveWeapon;
        private int powerUp;
        private int weaponType; // 0=initial weapon; 1=rapid fire; 2=ricochet; 3=shotgun; 4=detonate
        private int heroThatPicksUp;
        private bool gotNewWeapon;
        private List<Obstacle> ObstacleList;
        private bool PvP;

        public WeaponGenerator(XNACS1PrimitiveSet allObjects, int numPlayers)
        {
            Radius = 1.25f;
            ResetWeapon();
            allObjects.AddToSet(this);
            // Set after ResetWeapon; the first placement is unaffected because a new bool field
            // already reads false.
            PvP = false;
        }

        public WeaponGenerator(XNACS1PrimitiveSet allObjects, List<Obstacle> listObstacles, int numPlayers)
        {
            // ObstacleList and PvP must be set before ResetWeapon, since that call already places
            // the pickup clear of obstacles.
            ObstacleList = listObstacles;
            PvP = true;
            Radius = 1.25f;
            ResetWeapon();
            allObjects.AddToSet(this);
        }

        public void Update(Hero[] ourHero)
        {
            GeneratorTiming();
            for (int i = 0; i < ourHero.Length; i++)
            {
                bool heroCollided = Collided(ourHero[i]);
                // The draw-set check keeps a hidden generator from being collected. ResetWeapon
                // hides it at once, so when several heroes touch it in the same frame, only the
                // lowest index gets it.
                if (heroCollided && IsInAutoDrawSet())
                {
                    if (giveWeapon)
                    {
                        ourHero[i].NewWeapon(GiveWeapon());
                        heroThatPicksUp = i;
                    }
                    else
                    {
                        ourHero[i].GetPowerUp(powerUp);
                        XNACS1Base.PlayACue("General/PowerUpPickUp");
                    }
                    ResetWeapon();
                }
            }
        }

        private void GeneratorTiming()
        {
            // timerToGet starts counting on the frame after the pickup appears; once it reaches 0,
            // ResetWeapon hides and rerolls it.
            if (timerToSpawn == 0)
            {
                if (IsInAutoDrawSet() == false)
                {
                    AddToAutoDrawSet();     //Shows up
                }
                else if (timerToGet > 0)
                {
                    timerToGet--;
                }
                else
                {
                    ResetWeapon();              //Didnt get picked up within timer
                }
            }
            else
            {
                timerToSpawn--;
            }
        }

        private void ResetWeapon()
        {
            RemoveFromAutoDrawSet();
            timerToSpawn = XNACS1Base.RandomInt(minTimeToSpawn, maxTimeToSpawn);
            timerToGet = XNACS1Base.RandomInt(minTimeToGet, maxTimeToGet);
            if (PvP)
            {
                bool FreeFromObstacle;
                // Keeps drawing spots until no obstacle collides with the circle, so it ends only
                // if such a spot exists within x 2.5 to 97.5 and y 2.5 to 53.75.
                do
                {
                    FreeFromObstacle = true;
                    Center = new Vector2(XNACS1Base.RandomFloat(2.5f, 97.5f), XNACS1Base.RandomFloat(2.5f, 53.75f));
                    foreach (Obstacle obs in ObstacleList)
                    {
                        if (Collided(obs))
                        {
                            FreeFromObstacle = false;
                            break;
                        }
                    }
                } while (!FreeFromObstacle);

            }
            else
            {
                Center = new Vector2(XNACS1Base.RandomFloat(2.5f, 97.5f), XNACS1Base.RandomFloat(2.5f, 53.75f));
            }
            
            GenerateRandomWeapon();
        }

        private void GenerateRandomWeapon()
        {
            // numWeapons + 1 is passed so that, with the exclusive upper bound the Obstacle code
            // relies on, each of cases 1 to 8 can be drawn.
            int typeOfWeapon = XNACS1Base.RandomInt(1, numWeapons + 1);

            switch (typeOfWeapon)
            {
                case 1:
                    {
                        Texture = "power-ups/dreamwars_powerup_rapidfire";
                        giveWeapon = true;
                        weaponType = 1;
                        break;
                    }
                case 2:
                    {
                        Texture = "power-ups/dreamwars_powerup_ricochet";
                        giveWeapon = true;
                        weaponType = 2;
                        break;
                    }
                case 3:
                    {
                        Texture = "power-ups/dreamwars_powerup_shotgun";
                        giveWeapon = true;
                        weaponType = 3;
                        break;
                    }
                case 4:
                    {                        
                        // Cases 4 to 7 are power-ups. Their power-up numbers (4, 1, 2, 3) do not
                        // match the case numbers, and weaponType keeps its previous value.
                        Texture = "power-ups/dreamwars_powerup_blastweapon";
                        giveWeapon = false;
                        powerUp = 4;
                        break;
                    }
                case 5:
                    {
                        Texture = "power-ups/dreamwars_powerup_speedup";
                        giveWeapon = false;
                        powerUp = 1;
                        break;
                    }
                case 6:
                    {
                        Texture = "power-ups/dreamwars_powerup_extralife";
                        giveWeapon = false;
                        powerUp = 2;
                        break;
                    }
                case 7:
                    {
                        Texture = "power-ups/dreamwars_powerup_shield";
                        giveWeapon = false;
                        powerUp = 3;
                        break;
                    }
                case 8:
                {                        
                        // Gives weapon type 4 even though this is case 8.
                        Texture = "power-ups/dreamwars_powerup_detonate";
                        giveWeapon = true;
                        weaponType = 4;
                        break;
                }      
            }
        }

        private int GiveWeapon()
        {
            gotNewWeapon = true;
            return weaponType;
        }

        /// <summary>
        /// Returns true once per weapon pickup and false until the next one, since the first read
        /// clears the flag; power-up pickups never set it.
        /// </summary>
        public bool weaponThemeChangeNeeded()
        {
            if (gotNewWeapon)
            {
                gotNewWeapon = false;       // This is to prevent conflicts, only change if needed and keeping track in Game Screen & PvP Screen
                return true;
            }
            return false;
        }

        public int returnWeaponType()
        {
            return weaponType;
        }

        public int returnHeroThatPicksUp()
        {
            return heroThatPicksUp;
        }
    }
}
