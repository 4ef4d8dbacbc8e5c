/*
 * Runs one play session and returns a status to its caller. InitializeWorld builds a shared
 * primitive set, one Hero per player, the level and weapon generators, a theme-shift effect and an
 * on-screen label. UpdateWorld is then called each frame and returns "Pause", "GameOver" or an
 * empty string. Unless the world is paused, each frame advances the level, the weapons and the
 * heroes and sums their lives. It starts or continues a theme shift when a hero picks up a weapon
 * whose number differs from the current theme, and curTheme carries that theme between frames so
 * its music can be restored after a pause.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;


namespace FinalProject
{
    public class GameScreen
    {
        /// <summary>
        /// Number of frames with no lives left before a vulnerable game returns GameOver;
        /// gameOverTimer counts toward it and is set back to zero only by InitializeWorld.
        /// </summary>
        const int timeTillGameOver = 150;

        LevelGenerator lvlGen;
        Hero[] ourHeros;
        WeaponGenerator generateWeapons;
        /// <summary>
        /// Sum of the values returned by each hero's Update in the last unpaused frame; it is not
        /// recomputed while World.Paused is set.
        /// </summary>
        int totalLives;
        ThemeShift ourThemeShift;
        XNACS1Rectangle kelvinMode;
        XNACS1PrimitiveSet allObjects;

        bool canDie;
        int numPlayers;
        int gameOverTimer;

        bool wasPaused;

        /// <summary>
        /// Theme numbers 1 to 4 match the music choices in UpdateWorld and the types
        /// ThemeShift.Shift handles.
        /// </summary>
        int curTheme = 1;//start with chaos, then shift things after that
        public void InitializeWorld(bool vulnerable, int players)
        {
            numPlayers = players;
            gameOverTimer = 0;
            allObjects = new XNACS1PrimitiveSet();
            XNACS1Base.World.SetBackgroundTexture("dreamwars_background_chaos");
            XNACS1Base.PlayBackgroundAudio("Chaos/HarmfulorFatalEdit", 0.8f);
            ourHeros = new Hero[numPlayers];
            // Loop index i maps to PlayerIndex One through Four, so players must be 1 to 4; any
            // higher index keeps the PlayerIndex.One default.
            for (int i = 0; i < numPlayers; i++)
            {
                PlayerIndex thisPlayer = PlayerIndex.One;
                switch(i + 1)
                {
                    case 1:
                        thisPlayer = PlayerIndex.One;
                        break;
                    case 2:
                        thisPlayer = PlayerIndex.Two;
                        break;
                    case 3:
                        thisPlayer = PlayerIndex.Three;
                        break;
                    case 4:
                        thisPlayer = PlayerIndex.Four;
                        break;
                }
                // Each hero receives the inverse of vulnerable, so a session started with
                // vulnerable false passes true.
                ourHeros[i] = new Hero(allObjects, thisPlayer, !vulnerable);
            }
            lvlGen = new LevelGenerator(allObjects, ourHeros);
            generateWeapons = new WeaponGenerator(allObjects, numPlayers);
            ourThemeShift = new ThemeShift();
            // The fill and tint are transparent, so only the white label text shows, and that text
            // is set only in invincible mode.
            kelvinMode = new XNACS1Rectangle(new Vector2(50, 2), 10, 2, "");
            kelvinMode.Color = Color.TransparentBlack;
            kelvinMode.LabelColor = Color.White;
            kelvinMode.TextureTintColor = Color.TransparentWhite;
            allObjects.AddToSet(kelvinMode);
            canDie = vulnerable;
        }
        public string UpdateWorld()
        {
            // Start ends the frame at once with "Pause"; wasPaused makes the next call restart the
            // current theme's music before anything else runs.
            if(XNACS1Base.GamePad.ButtonStartClicked())
            {
                wasPaused = true;
                return "Pause";
            }
            if(wasPaused)
            {
                if (curTheme == 1)
                {
                    XNACS1Base.PlayBackgroundAudio("Chaos/HarmfulorFatalEdit", 0.8f);
                }
                else if (curTheme == 2)
                {
                    XNACS1Base.PlayBackgroundAudio("Fantasy/HeavyInterlude", 0.8f);
                }
                else if (curTheme == 3)
                {
                    XNACS1Base.PlayBackgroundAudio("SciFi/SpaceFighterLoop", 0.8f);
                }
                else//theme4
                {
                    XNACS1Base.PlayBackgroundAudio("Horror/ChasePulseFaster", 0.8f);
                }
                wasPaused = false;
            }
            // While World.Paused is set, as during a theme shift, nothing moves and totalLives
            // keeps its previous value.
            if(!XNACS1Base.World.Paused)
            {
                lvlGen.Update(ourHeros);
                generateWeapons.Update(ourHeros);
                totalLives = 0;
                for (int i = 0; i < numPlayers; i++)
                {
                    totalLives += ourHeros[i].Update();
                    if (ourHeros[i].GetLives() > 0)
                    {
                        ourHeros[i].SetLevel(lvlGen.GetLevel());
                    }
                }
            }
            if(generateWeapons.weaponThemeChangeNeeded())
            {
                int hero = generateWeapons.returnHeroThatPicksUp();
                // The new theme is the picking hero's weapon number; the shift starts only when it
                // differs from curTheme, and the world stays paused until ThemeShift reports it is
                // done.
                if (curTheme != ourHeros[hero].returnWepNum())
                {
                    ourThemeShift.Shift(ourHeros[hero].returnWepNum(), lvlGen, ourHeros);
                    curTheme = ourHeros[hero].returnWepNum();
                    XNACS1Base.PlayBackgroundAudio("General/ThemeShiftWarp", 0.8f);
                    XNACS1Base.World.Paused = true;
                }
            }
            // After the first Shift call above, this runs in the same frame, so the effect
            // advances two steps when it starts; once it goes inactive the world is unpaused.
            if(ourThemeShift.returnActive())
            {
                ourThemeShift.Shift(curTheme, lvlGen, ourHeros);
            }
            else
            {
                XNACS1Base.World.Paused = false;
            }
            // In a vulnerable session, only totalLives at or below zero for timeTillGameOver
            // counted frames ends the game; the invincible branch below never checks lives.
            if(canDie)
            {
                if (totalLives <= 0)
                {
                    gameOverTimer++;

                    if (gameOverTimer >= timeTillGameOver)
                    {
                        curTheme = 1;
                        allObjects.RemoveAllFromAutoDrawSet();
                        ourThemeShift.resetThemeShift();
                        return "GameOver";
                    }
                }
              
                return "";
            }
            kelvinMode.Label = "Invincible Mode - Press Back To End Game";
            if(XNACS1Base.GamePad.ButtonBackClicked())
            {
                // As at the end of the lives, the next session starts in chaos with no cover drawn.
                curTheme = 1;
                allObjects.RemoveAllFromAutoDrawSet();
                ourThemeShift.resetThemeShift();
                return "GameOver";
            }
            return "";
        }

        public Hero[] GetStats()
        {
            return ourHeros;
        }
    }
}
