/*
 * Runs the game-over menu, which shows a title, one stats line per hero, three options and a
 * prompt. InitializeWorld must run first, because it builds every rectangle that UpdateWorld later
 * touches. The caller then calls UpdateWorld once per frame. Pushing the left stick fully up or
 * down moves the highlight around a wrapping list of options, with a short repeat delay. Pressing
 * A hides everything and returns the chosen option's key. Until then UpdateWorld returns an empty
 * string.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace FinalProject
{
    //Game over menu, shows player stats and lets the players choose what to do next
    public class GameOverScreen
    {
        /// <summary>
        /// Number of updates to ignore after a move. With the stick held fully over, the highlight
        /// advances on every fifth call: the move sets 4, and the next four calls count it down to
        /// 0.
        /// </summary>
        const int timerReset = 4;

        private Color selectionColor1 = Color.White;
        private Color selectionColor2 = Color.Cyan;
        private Color backgroundColor = Color.DarkRed;

        XNACS1Rectangle gameOver;
        XNACS1Rectangle restartGame;
        XNACS1Rectangle exitGame;
        XNACS1Rectangle menu;
        XNACS1Rectangle pressA;
        /// <summary>
        /// One label per hero, built from that hero's GetStats text.
        /// </summary>
        XNACS1Rectangle[] playerStats;

        /// <summary>
        /// Holds every menu primitive, so one call can hide them all when A is pressed.
        /// </summary>
        XNACS1PrimitiveSet allObjects;

        /// <summary>
        /// One of "RestartGame", "ExitGame" or "Menu"; the caller receives it when A is pressed.
        /// </summary>
        string selected;

        /// <summary>
        /// Defaults to 0, so the first stick push is handled at once.
        /// </summary>
        int timer;

        public void InitializeWorld(Hero[] ourHeros)
        {
            //create the world
            XNACS1Base.World.SetBackgroundTexture(null);
            // Stops the background audio and clears the texture so only the plain colour shows.
            XNACS1Base.PlayBackgroundAudio(null, 0f);
            //back ground color
            XNACS1Base.World.SetBackgroundColor(this.backgroundColor);

            //init objects
            gameOver = new XNACS1Rectangle(new Vector2(50.0f, 50f), 20f, 3f);
            // The options sit at y 30, 25 and 20, which puts Restart at the top and Main Menu at
            // the bottom. The wrap-around in UpdateWorld follows this order.
            restartGame = new XNACS1Rectangle(new Vector2(50.0f, 30f), 20f, 3f);
            exitGame = new XNACS1Rectangle(new Vector2(50.0f, 25f), 20f, 3f);
            menu = new XNACS1Rectangle(new Vector2(50.0f, 20f), 20f, 3f);
            playerStats = new XNACS1Rectangle[ourHeros.Length];
            pressA = new XNACS1Rectangle(new Vector2(50.0f, 5f), 20f, 3f);

            //texture
            gameOver.Color = this.backgroundColor;
            gameOver.Label = "Game Over";
            gameOver.LabelColor = Color.Red;

            restartGame.Color = this.backgroundColor;
            restartGame.Label = "Restart Game";
            // Starts highlighted to match the initial selection set at the end of this method.
            restartGame.LabelColor = this.selectionColor2;
            restartGame.Texture = "Menu/selection";

            exitGame.Color = this.backgroundColor;
            exitGame.Label = "Exit Game";
            exitGame.LabelColor = this.selectionColor1;

            menu.Color = this.backgroundColor;
            menu.Label = "Main Menu";
            menu.LabelColor = this.selectionColor1;

            pressA.Color = this.backgroundColor;
            pressA.Label = "Press A To Select Option";
            pressA.LabelColor = Color.White;

            //Adds Objects to Set
            this.allObjects = new XNACS1PrimitiveSet();
            this.allObjects.AddToSet(gameOver);
            this.allObjects.AddToSet(restartGame);
            this.allObjects.AddToSet(exitGame);
            this.allObjects.AddToSet(menu);
            this.allObjects.AddToSet(pressA);

            for (int i = 0; i < ourHeros.Length; i++ )
            {
                // Lines step down 3 units from y 45. For example, heroes 0 to 3 land at 45, 42, 39
                // and 36, all above the options at 30.
                this.playerStats[i] = new XNACS1Rectangle(new Vector2(50.0f, 45f - (3*i)), 30f, 3f);
                this.playerStats[i].Color = this.backgroundColor;
                this.playerStats[i].LabelColor = Color.White;
                this.playerStats[i].Label = ourHeros[i].GetStats();
                this.allObjects.AddToSet(playerStats[i]);
            }
            selected = "RestartGame";
        }

        //a method that calls when the game is in gameover mode
        //lets the player select controls
        public string UpdateWorld()
        {
            //delay the changes in menu
            if (timer > 0)
            {
                timer--;
            }
            //only runs when the left stick moves (normalized) along with a delay
            else if (XNACS1Base.GamePad.ThumbSticks.Left.Y == 1.0f || XNACS1Base.GamePad.ThumbSticks.Left.Y == -1.0f)
            {
                // Reached only when the stick reads exactly 1 or -1, so a partial tilt does
                // nothing. The first switch clears the old highlight and picks the neighbour, and
                // the second highlights the new one.
                timer = timerReset;
                switch (selected)
                {

                    //moves the selection up or down, and make sure the selection correctly points
                    //unselect current selection
                    case "RestartGame":
                        restartGame.LabelColor = this.selectionColor1;
                        restartGame.Texture = null;
                        // Up from the top option wraps to the bottom one (Main Menu), and down
                        // goes to Exit.
                        if (XNACS1Base.GamePad.ThumbSticks.Left.Y == 1.0f)
                            selected = "Menu";
                        else
                            selected = "ExitGame";
                        break;
                    case "ExitGame":
                        exitGame.LabelColor = this.selectionColor1;
                        exitGame.Texture = null;
                        // From the middle option, up goes to Restart and down goes to Main Menu.
                        if (XNACS1Base.GamePad.ThumbSticks.Left.Y == 1.0f)
                            selected = "RestartGame";
                        else
                            selected = "Menu";
                        break;
                    case "Menu":
                        menu.LabelColor = this.selectionColor1;
                        menu.Texture = null;
                        // Up from the bottom option goes to Exit, and down wraps to Restart.
                        if (XNACS1Base.GamePad.ThumbSticks.Left.Y == 1.0f)
                            selected = "ExitGame";
                        else
                            selected = "RestartGame";
                        break;
                }
                //current selection
                switch (selected)
                {
                    // Every option is drawn the same way: cyan label and the selection texture.
                    case "RestartGame":
                        restartGame.LabelColor = this.selectionColor2;
                        restartGame.Texture = "Menu/selection";
                        break;
                    case "ExitGame":
                        exitGame.LabelColor = this.selectionColor2;
                        exitGame.Texture = "Menu/selection";
                        break;
                    case "Menu":
                        menu.LabelColor = this.selectionColor2;
                        menu.Texture = "Menu/selection";
                        break;
                }
            }
            //when the player clicks A, hides the objects in the list and returns the selection
            if (XNACS1Base.GamePad.ButtonAClicked())
            {
                // The A check is not gated by the timer, so it works even during the move delay.
                this.allObjects.RemoveAllFromAutoDrawSet();
                return selected;
            }
            // An empty string means nothing was chosen this frame.
            return "";
        }
    }
}
