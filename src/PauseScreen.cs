/*
 * Pause menu. InitializeWorld builds a world-sized backdrop and two labeled prompts, gathers them
 * in one primitive set, and calls PlayBackgroundAudio with no track. UpdateWorld then polls the
 * gamepad each frame and reports the choice as a string.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace FinalProject
{
    public class PauseScreen
    {
        XNACS1Rectangle resume;
        XNACS1Rectangle exit;
        XNACS1Rectangle controls;

        XNACS1PrimitiveSet allObjects;

        /// <summary>
        /// Initializes the world.
        /// </summary>
        public void InitializeWorld()
        {
            controls = new XNACS1Rectangle(new Vector2(
                50, 28.125f),
                XNACS1Base.World.WorldDimension.X, XNACS1Base.World.WorldDimension.Y);

            controls.Texture = "PauseScreen";

            resume = new XNACS1Rectangle(new Vector2(45, 30.375f), 30, 5);
            resume.Label = "Press Start to Resume Game";
            resume.Color = Color.White;
            resume.LabelColor = Color.Black;

            exit = new XNACS1Rectangle(new Vector2(45, 25.875f), 30, 5);
            exit.Label = "Press Back to Exit Game";
            exit.Color = Color.White;
            exit.LabelColor = Color.Black;

            allObjects = new XNACS1PrimitiveSet();
            allObjects.AddToSet(resume);
            allObjects.AddToSet(exit);
            allObjects.AddToSet(controls);

            XNACS1Base.PlayBackgroundAudio(null, 0);

        }

        /// <summary>
        /// Updates the world once per clock cycle.
        /// </summary>
        public string UpdateWorld()
        {
            // Start is checked first, so when both buttons are clicked in the same frame the
            // result is resume.
            if (XNACS1Base.GamePad.ButtonStartClicked())
            {
                // The pause objects are hidden only on resume; the exit path leaves them in the
                // draw set.
                allObjects.RemoveAllFromAutoDrawSet();
                return "Start";
            }
            if (XNACS1Base.GamePad.ButtonBackClicked())
            {
                return "ExitGame";
            }
            // An empty string means neither button was clicked and the pause continues.
            return "";
        }


    }
}
