/*
 * Plays a full-screen transition over repeated Shift calls and swaps the game's theme at its
 * midpoint. The pulse counter drives it: calls at pulse 0 to 14 spin a wormhole cover, and pulse
 * 15 applies the theme to the level, the heroes, the music and the background and turns the cover
 * flat gray. Calls at 16 to 29 fade the cover, and 30 hides it and resets. returnActive reports
 * whether a shift is under way, so the caller keeps calling Shift until it goes false;
 * resetThemeShift stops it early.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace FinalProject
{
    class ThemeShift
    {
        /// <summary>
        /// Counts calls in the current shift and is 0 when idle; its value picks the phase the next
        /// Shift call runs.
        /// </summary>
        int pulse;
        int ticks;
        XNACS1Rectangle screenCover;
        byte fadeStep = 8;

        Vector2 worldCenter = new Vector2(50, 28.125f);//camera.....I really need to clean class structures

        public ThemeShift()
        {
            pulse = 0;
            ticks = 0;
            // The cover is 200 by 200, centered on worldCenter, and starts out of the draw set
            // until the first Shift call.
            screenCover = new XNACS1Rectangle(worldCenter, 200, 200);
            screenCover.Texture = "ThemeShift/Wormhole0";
            screenCover.RemoveFromAutoDrawSet();
        }
        public void Shift(int type, LevelGenerator theGenerator, Hero[] theHero)
        {
            // The cover is re-added on every call, including the pulse-30 call, which removes it
            // again before returning.
            screenCover.AddToAutoDrawSet();
            // A type outside 1 to 4 skips the theme change but still runs the cover sequence.
            if (pulse == 15) //this is the middle frame, and change the theme here
            {
                if (type == 1) //chaos
                {
                    theGenerator.ChangeTextures(1);
                    for (int i = 0; i < theHero.Length; i++)
                    {
                        theHero[i].changeTextureHero(1);
                    }
                    XNACS1Base.PlayBackgroundAudio("Chaos/HarmfulorFatalEdit", 0.8f);
                    XNACS1Base.World.SetBackgroundTexture("dreamwars_background_chaos");
                }
                else if (type == 2) //fantasy
                {
                    theGenerator.ChangeTextures(2);
                    for (int i = 0; i < theHero.Length; i++)
                    {
                        theHero[i].changeTextureHero(2);
                    }
                    XNACS1Base.PlayBackgroundAudio("Fantasy/HeavyInterlude", 0.8f);
                    XNACS1Base.World.SetBackgroundTexture("Fantasy/FantasyBG");
                }
                else if (type == 3) //scifi
                {
                    theGenerator.ChangeTextures(3);
                    for (int i = 0; i < theHero.Length; i++)
                    {
                        theHero[i].changeTextureHero(3);
                    }
                    XNACS1Base.PlayBackgroundAudio("SciFi/SpaceFighterLoop", 0.8f);
                    XNACS1Base.World.SetBackgroundTexture("SciFi/Background-SciFi");
                }
                else if (type == 4) //horror
                {
                    theGenerator.ChangeTextures(4);
                    for (int i = 0; i < theHero.Length; i++)
                    {
                        theHero[i].changeTextureHero(4);
                    }
                    XNACS1Base.PlayBackgroundAudio("Horror/ChasePulseFaster", 0.6f);
                    XNACS1Base.World.SetBackgroundTexture("Horror/Background-Horror");
                }

                pulse++;
                screenCover.Texture = null;
                screenCover.Color = Color.DimGray;
                return;
            }
            else if (pulse >= 16 && pulse < 30)
            {
                // Each of the 14 fade calls lowers alpha by fadeStep and keeps the color channels,
                // so DimGray's alpha goes from 255 to 143 before pulse 30 removes the cover.
                Color updateNew = new Color(screenCover.Color, (byte)(screenCover.Color.A - fadeStep));
                screenCover.Color = updateNew;
                pulse++;
                return;
            }
            else if (pulse == 30)
            {
                screenCover.RemoveFromAutoDrawSet();
                screenCover.Texture = "ThemeShift/Wormhole0";
                pulse = 0;
                ticks = 0;
                return;
            }
            // Reached only for pulse 0 to 14: the cover turns 10 degrees per call, 150 degrees in
            // all before the midpoint.
            screenCover.RotateAngle += 10f;
            pulse++;
            ticks++;
        }
        public bool returnActive()
        {
            if (pulse > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ends a shift at once by zeroing pulse and hiding the cover; the cover's texture and
        /// color are left as they were.
        /// </summary>
        public void resetThemeShift()
        {
            pulse = 0;
            screenCover.RemoveFromAutoDrawSet();
        }
    }
}
