/*
 * A gamepad-driven main menu. InitializeWorld sets the background and music, builds the labelled
 * rectangles and collects them in one primitive set. UpdateWorld runs once per frame and returns
 * an int. It reads player one's pad, tints the multiplayer entries by which pads are connected,
 * and throttles input with a frame countdown. It then moves a selection state machine between a
 * five-entry main column and two three-entry sub-lists. When a game is started or Exit is chosen,
 * the whole menu is hidden and that mode's value is returned. InitializeWorld must run before
 * UpdateWorld, because UpdateWorld uses the rectangles and set that InitializeWorld creates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

using XNACS1Lib;

namespace FinalProject
{
    /// <summary>
    /// Holds the menu's rectangles and its selection state between frames. Every field that
    /// UpdateWorld touches is assigned in InitializeWorld, so that method has to be called first.
    /// </summary>
    public class MenuScreen
    {
        /// <summary>
        /// The options that you can be on.
        /// The caller receives these values as ints, so the order sets the numbers:
        /// Singleplayer 0, Coop2player to Coop4player 1 to 3, PvP2player to PvP4player 4 to 6,
        /// KelvinMode 7, ExitGame 8. Cooperative and PvP are only menu positions, and DoNothing
        /// means no choice was made this frame. Reordering the list changes what the caller
        /// receives.
        /// </summary>
        private enum GameType{ Singleplayer=0, Coop2player, Coop3player, Coop4player,
            PvP2player, PvP3player, PvP4player, KelvinMode, ExitGame, Cooperative, PvP, DoNothing };
        //default is singleplayer

        //the different options that you see
        XNACS1Rectangle singlePlayer, cooperative, kelvinMode, title, pressA, 
            btnA, coop2Player, coop3Player, coop4Player, pressB, btnB, pVp,
            pVp2Player, pVp3Player, pVp4Player, QuitGame;
        
        //the full set of the objects on the screen
        XNACS1PrimitiveSet allObjects;

        //variables keeping track of which one is being selected and when you can scroll
        private const int timerReset = 4;

            //so the options are highlighted when hovering over them.
        private Color selectionColor1 = Color.TransparentWhite,
            selectionColor2 = Color.White,
            disconnectedColor = Color.MediumVioletRed;
        /// <summary>
        /// The highlighted entry, which doubles as the menu's mode. Singleplayer, Cooperative, PvP,
        /// KelvinMode and ExitGame mean the main column is active. Coop2player to Coop4player mean
        /// the cooperative sub-list is open, and PvP2player to PvP4player mean the head-to-head
        /// sub-list is open.
        /// </summary>
        GameType currentType;
        /// <summary>
        /// Frames left before input is read again. It has no initializer, so it starts at 0 and the
        /// first frame already reads input.
        /// </summary>
        int timer;
        /// <summary>
        /// Set once a press of A has been acted on; A then reads as let go until it is released,
        /// so holding A acts once. It starts set, so an A held on from the screen before does
        /// nothing here.
        /// </summary>
        bool aHandled;
        
        /// <summary>
        /// Sets the scene's background and music, creates the menu rectangles, and puts the
        /// starting highlight on Single Player. It does not return anything, and it does not read
        /// any input.
        /// </summary>
        public void InitializeWorld()
        {
            // The field has no initializer, so this assignment is what makes A begin as already
            // handled. Each call to InitializeWorld re-arms it.
            aHandled = true;
            XNACS1Base.World.SetBackgroundColor(Color.Black);
            XNACS1Base.World.SetBackgroundTexture("dreamwars_title_background");
            XNACS1Base.PlayBackgroundAudio("Menu/RanzdesVaches", 0.5f);

            //creating all of the objects
            allObjects = new XNACS1PrimitiveSet();

            // Main column at x 50, in entries 20 wide and 3 tall, stepping down by 5: Single
            // Player 30, Cooperative 25, Head to Head 20 (created further down), Kelvin Mode 15,
            // Exit Game 10.
            singlePlayer = new XNACS1Rectangle(new Vector2(50, 30), 20, 3);
            cooperative = new XNACS1Rectangle(new Vector2(50, 25), 20, 3);
            kelvinMode = new XNACS1Rectangle(new Vector2(50, 15), 20, 3);
            QuitGame = new XNACS1Rectangle(new Vector2(50, 10), 20, 3);
            // Button hints in the lower right: each controller icon sits a few units left of its
            // Select or Back label.
            pressA = new XNACS1Rectangle(new Vector2(87, 8), 15, 3);
            btnA = new XNACS1Rectangle(new Vector2(82, 8), 3, 3, "ButtonImages/xboxControllerButtonA");
            pressB = new XNACS1Rectangle(new Vector2(88, 5), 20, 3);
            btnB = new XNACS1Rectangle(new Vector2(84, 5), 3, 3, "ButtonImages/xboxControllerButtonB");
            // The cooperative sub-list sits at x 75, with its first row level with Cooperative (y
            // 25) and the rows 4 apart.
            coop2Player = new XNACS1Rectangle(new Vector2(75, 25), 20, 3);
            coop3Player = new XNACS1Rectangle(new Vector2(75, 21), 20, 3);
            coop4Player = new XNACS1Rectangle(new Vector2(75, 17), 20, 3);
            // The head-to-head sub-list starts level with Head to Head (y 20) and also steps down
            // by 4.
            pVp2Player = new XNACS1Rectangle(new Vector2(75, 20), 20, 3);
            pVp3Player = new XNACS1Rectangle(new Vector2(75, 16), 20, 3);
            pVp4Player = new XNACS1Rectangle(new Vector2(75, 12), 20, 3);
            pVp = new XNACS1Rectangle(new Vector2(50, 20), 20, 3);
            // This must agree with the selection texture given to singlePlayer below. UpdateWorld
            // only clears the texture of whichever entry currentType names.
            currentType = GameType.Singleplayer;

            //adding all of the texts
            singlePlayer.Color = selectionColor1;
            singlePlayer.Label = "Single Player";
            singlePlayer.LabelColor = selectionColor2;
            // Single Player is the only entry that starts highlighted, to match currentType.
            singlePlayer.Texture = "Menu/selection";
            cooperative.Color = selectionColor1;
            cooperative.Label = "Cooperative";
            cooperative.LabelColor = selectionColor2;
            pVp.Color = selectionColor1;
            pVp.Label = "Head to Head";
            pVp.LabelColor = selectionColor2;
            coop2Player.Color = selectionColor1;
            coop2Player.Label = "2 Players";
            coop2Player.LabelColor = selectionColor2;
            // The sub-list entries start hidden. The second switch in UpdateWorld adds them back
            // to the auto-draw set when a sub-list opens, and the back branches remove them again.
            coop2Player.RemoveFromAutoDrawSet();
            coop3Player.Color = selectionColor1;
            coop3Player.Label = "3 Players";
            coop3Player.LabelColor = selectionColor2;
            coop3Player.RemoveFromAutoDrawSet();
            coop4Player.Color = selectionColor1;
            coop4Player.Label = "4 Players";
            coop4Player.LabelColor = selectionColor2;
            coop4Player.RemoveFromAutoDrawSet();
            pVp2Player.Color = selectionColor1;
            pVp2Player.Label = "2 Players";
            pVp2Player.LabelColor = selectionColor2;
            pVp2Player.RemoveFromAutoDrawSet();
            pVp3Player.Color = selectionColor1;
            pVp3Player.Label = "3 Players";
            pVp3Player.LabelColor = selectionColor2;
            pVp3Player.RemoveFromAutoDrawSet();
            pVp4Player.Color = selectionColor1;
            pVp4Player.Label = "4 Players";
            pVp4Player.LabelColor = selectionColor2;
            pVp4Player.RemoveFromAutoDrawSet();
            kelvinMode.Color = selectionColor1;
            kelvinMode.Label = "Kelvin Mode";
            kelvinMode.LabelColor = selectionColor2;
            QuitGame.Color = selectionColor1;
            QuitGame.Label = "Exit Game";
            QuitGame.LabelColor = selectionColor2;
            pressA.Color = selectionColor1;
            pressA.Label = "Select";
            pressA.LabelColor = selectionColor2;
            pressB.Color = selectionColor1;
            pressB.Label = "Back";
            pressB.LabelColor = selectionColor2;
            
            //adding everything to allObjects
            allObjects.AddToSet(singlePlayer);
            allObjects.AddToSet(kelvinMode);
            allObjects.AddToSet(cooperative);
            allObjects.AddToSet(pressA);
            allObjects.AddToSet(coop2Player);
            allObjects.AddToSet(coop3Player);
            allObjects.AddToSet(coop4Player);
            allObjects.AddToSet(pVp2Player);
            allObjects.AddToSet(pVp3Player);
            allObjects.AddToSet(pVp4Player);
            allObjects.AddToSet(pressB);
            allObjects.AddToSet(QuitGame);
            allObjects.AddToSet(pVp);
            allObjects.AddToSet(btnA);
            allObjects.AddToSet(btnB);
        }

        /// <summary>
        /// Update World (called every frame)
        /// </summary>
        public int UpdateWorld()
        {
            // Only player one's pad moves the selection; pads two to four are read just to see
            // whether they are connected.
            GamePadState controller = GamePad.GetState(PlayerIndex.One);
            // An A still held after it was acted on is read as let go (B and the sticks stay).
            if (controller.Buttons.A == ButtonState.Released)
                aHandled = false;
            else if (aHandled)
                controller = new GamePadState(controller.ThumbSticks, controller.Triggers, new GamePadButtons(controller.Buttons.B == ButtonState.Pressed ? Buttons.B : 0), controller.DPad);
            // Label tinting runs every frame, before the timer check. This keeps the colours
            // current even while input is being throttled.
            GamePadState player2Controller = GamePad.GetState(PlayerIndex.Two);

            //changes the color and things based on whether they are connected or not.
            if (player2Controller.IsConnected)
            {
                // The pad checks are nested: pad three is only queried when pad two is connected,
                // and pad four only when pad three is. For example, with pads one, two and four
                // connected but not three, both the 3 Players and 4 Players entries get the
                // disconnected colour.
                cooperative.LabelColor = selectionColor2;
                pVp.LabelColor = selectionColor2;

                GamePadState player3Controller = GamePad.GetState(PlayerIndex.Three);
                if (player3Controller.IsConnected)
                {
                    coop3Player.LabelColor = selectionColor2;
                    pVp3Player.LabelColor = selectionColor2;

                    GamePadState player4Controller = GamePad.GetState(PlayerIndex.Four);
                    if (player4Controller.IsConnected)
                    {
                        coop4Player.LabelColor = selectionColor2;
                        pVp4Player.LabelColor = selectionColor2;
                    }
                    else
                    {
                        coop4Player.LabelColor = disconnectedColor;
                        pVp4Player.LabelColor = disconnectedColor;
                    }
                }
                else
                {
                    // Without pad three, a 4-player game is shown as unavailable as well, whatever
                    // pad four's state is.
                    coop3Player.LabelColor = disconnectedColor;
                    pVp3Player.LabelColor = disconnectedColor;
                    coop4Player.LabelColor = disconnectedColor;
                    pVp4Player.LabelColor = disconnectedColor;
                }
            }
            else
            {
                // Without pad two, only the two main entries are retinted. The sub-list label
                // colours keep whatever they were last set to.
                cooperative.LabelColor = disconnectedColor;
                pVp.LabelColor = disconnectedColor;
            }
            

            // The countdown means at most one move every five frames. A move on frame n sets timer
            // to 4, frames n+1 to n+4 count it down to 0, and input is read again on frame n+5.
            if (timer > 0)
            {
                --timer;
            }
            else
            {
                // Only a full stick tilt of exactly +1 or -1 counts, so a partial tilt is ignored.
                // This early return leaves timer at 0 and skips both switches, so input is checked
                // again on the very next frame and the highlight is untouched.
                if (controller.ThumbSticks.Left.Y != 1f &&
                    controller.ThumbSticks.Left.Y != -1f &&
                    controller.Buttons.A != ButtonState.Pressed &&
                    controller.Buttons.B != ButtonState.Pressed )
                {
                    return (int)GameType.DoNothing;
                }
                // From here on the input counts as used. The timer restarts even when the switch
                // below ends up not moving, for example B pressed on a main entry.
                timer = timerReset;
                // A is marked handled even when a full stick tilt wins over it in the switch. For
                // example, tilting up while pressing A on Single Player moves to Kelvin Mode, and
                // A must still be released before it can select anything.
                if (controller.Buttons.A == ButtonState.Pressed)
                    aHandled = true;

                //checks to change your current option based on where your stick is
                //and what your current option is
                switch (currentType)
                {
                    // In every case the stick is checked before A, and each case first clears its
                    // own entry's texture. The second switch then puts the texture on whichever
                    // entry currentType names after the move, so only the current entry is
                    // highlighted.
                    case GameType.Singleplayer:
                        singlePlayer.Texture = null;
                        // Up from the top entry wraps to Kelvin Mode.
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            currentType = GameType.KelvinMode;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            // Down skips both multiplayer entries when pad two is absent, landing
                            // on Kelvin Mode.
                            if (GamePad.GetState(PlayerIndex.Two).IsConnected)
                            {
                                currentType = GameType.Cooperative;
                            }//if (GamePad.GetState(PlayerIndex.Two).IsConnected)
                            else
                            {
                                currentType = GameType.KelvinMode;
                            }//else
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                // The menu is hidden before the choice is returned, so nothing
                                // from it stays on screen for the next screen.
                                allObjects.RemoveAllFromAutoDrawSet();
                                                        //singleplayer
                                return (int)GameType.Singleplayer;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else
                        break;

                    // Cooperative and Head to Head are containers: A moves into their 2-player
                    // entry instead of returning. The second switch then makes the sub-list
                    // visible.
                    case GameType.Cooperative:
                        cooperative.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            currentType = GameType.Singleplayer;
                            break;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            // Down from Cooperative moves to Head to Head without checking pad
                            // two.
                            currentType = GameType.PvP;
                            break;
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            // Because A is marked handled just above, holding A after this step
                            // does not also confirm 2 Players. The player must release A and press
                            // it again to start.
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                //2player
                                currentType = GameType.Coop2player;
                                break;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else
                        break;

                    // Head to Head works like Cooperative: up goes to Cooperative, down to Kelvin
                    // Mode, and A opens its sub-list.
                    case GameType.PvP:
                        pVp.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            currentType = GameType.Cooperative;
                            break;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            currentType = GameType.KelvinMode;
                            break;
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                //pvp 2player
                                currentType = GameType.PvP2player;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else
                        break;

                    // Up from Kelvin Mode goes to Head to Head when pad two is connected,
                    // otherwise straight to Single Player.
                    case GameType.KelvinMode:
                        kelvinMode.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            if (GamePad.GetState(PlayerIndex.Two).IsConnected)
                            {
                                currentType = GameType.PvP;
                            }//if (GamePad.GetState(PlayerIndex.Two).IsConnected)
                            else
                            {
                                currentType = GameType.Singleplayer;
                            }//else
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            currentType = GameType.ExitGame;
                            break;
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //kelvin mode
                                return (int)GameType.KelvinMode;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else
                        break;

                    // Exit Game is the bottom entry: down wraps to Single Player, and A returns
                    // ExitGame (8) after hiding the menu.
                    case GameType.ExitGame:
                        QuitGame.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            currentType = GameType.KelvinMode;
                            break;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            currentType = GameType.Singleplayer;
                            break;
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //exits the game
                                return (int)GameType.ExitGame;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else
                        break;

                    // Up and down both depend on which pads are connected. Up wraps to 4 Players
                    // if pad four is connected, otherwise it goes to 3 Players if pad three is.
                    // Down goes to 3 Players only if pad three is connected. With neither pad, the
                    // selection stays on 2 Players.
                    case GameType.Coop2player:
                        coop2Player.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            //the top selection
                            if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            {
                                currentType = GameType.Coop4player;
                                break;
                            }//if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            else
                            {
                                if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                                {
                                    currentType = GameType.Coop3player;
                                    break;
                                }//if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                            }//else
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            //the bottom selection
                            if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                            {
                                currentType = GameType.Coop3player;
                                break;
                            }//if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            // With no full tilt, the gate guarantees A or B is pressed. A starts
                            // the 2-player cooperative game, and otherwise B closes the sub-list.
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //2 player cooperative start
                                return (int)GameType.Coop2player;
                            }//if (controller.Buttons.A == ButtonState.Pressed)

                            //goes back to cooperative and removes all of the stuff.
                            currentType = GameType.Cooperative;
                            // Back hides all three cooperative rows and returns the highlight to
                            // Cooperative. The texture of 2 Players was already cleared at the top
                            // of this case.
                            coop2Player.RemoveFromAutoDrawSet();
                            coop3Player.RemoveFromAutoDrawSet();
                            coop4Player.RemoveFromAutoDrawSet();
                        }//else
                        break;

                    // In this case and the others for 3 and 4 players, the back code sits after
                    // the else block. It is still reached only when there is no full tilt and A is
                    // not pressed, because every tilt branch breaks first.
                    case GameType.Coop3player:
                        coop3Player.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            //the top selection
                            currentType = GameType.Coop2player;
                            break;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            //the bottom selection
                            if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            {
                                currentType = GameType.Coop4player;
                                break;
                            }//if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            else
                            {
                                currentType = GameType.Coop2player;
                                break;
                            }//else
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //3 Player Cooperative Start
                                return (int)GameType.Coop3player;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else

                        //goes back to cooperative and removes all of the stuff.
                        currentType = GameType.Cooperative;
                        coop2Player.RemoveFromAutoDrawSet();
                        coop3Player.RemoveFromAutoDrawSet();
                        coop4Player.RemoveFromAutoDrawSet();
                        break;

                    // 4 Players is the bottom row: up goes to 3 Players and down wraps to 2
                    // Players, with no pad checks.
                    case GameType.Coop4player:
                        coop4Player.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            //the top selection
                            currentType = GameType.Coop3player;
                            break;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            //the bottom selection
                            currentType = GameType.Coop2player;
                            break;
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //4 Player Cooperative Start
                                return (int)GameType.Coop4player;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else

                        //goes back to cooperative and removes all of the stuff.
                        currentType = GameType.Cooperative;
                        coop2Player.RemoveFromAutoDrawSet();
                        coop3Player.RemoveFromAutoDrawSet();
                        coop4Player.RemoveFromAutoDrawSet();
                        break;

                    // The head-to-head sub-list mirrors the cooperative one: the same pad checks,
                    // the same wraps, and B goes back to Head to Head.
                    case GameType.PvP2player:
                        pVp2Player.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            //the top selection
                            if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            {
                                currentType = GameType.PvP4player;
                                break;
                            }//if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            else
                            {
                                if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                                {
                                    currentType = GameType.PvP3player;
                                    break;
                                }//if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                            }//else
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            //the bottom selection
                            if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                            {
                                // Down from 2 Players goes to 3 Players only when pad three is
                                // connected; otherwise the selection stays.
                                currentType = GameType.PvP3player;
                                break;
                            }//if (GamePad.GetState(PlayerIndex.Three).IsConnected)
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //Head to Head 2 Player start
                                return (int)GameType.PvP2player;
                            }//if (controller.Buttons.A == ButtonState.Pressed)

                            //goes back to head to head and removes all of the stuff.
                            currentType = GameType.PvP;
                            pVp2Player.RemoveFromAutoDrawSet();
                            pVp3Player.RemoveFromAutoDrawSet();
                            pVp4Player.RemoveFromAutoDrawSet();
                        }//else
                        break;

                    // 3 Players in head to head: up goes to 2 Players, and down goes to 4 Players
                    // if pad four is connected, otherwise it wraps to 2 Players.
                    case GameType.PvP3player:
                        pVp3Player.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            //the top selection
                            currentType = GameType.PvP2player;
                            break;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            //the bottom selection
                            if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            {
                                currentType = GameType.PvP4player;
                                break;
                            }//if (GamePad.GetState(PlayerIndex.Four).IsConnected)
                            else
                            {
                                currentType = GameType.PvP2player;
                                break;
                            }//else
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //Head to Head 3 Player Start
                                return (int)GameType.PvP3player;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else

                        //goes back to head to head and removes all of the stuff.
                        currentType = GameType.PvP;
                        pVp2Player.RemoveFromAutoDrawSet();
                        pVp3Player.RemoveFromAutoDrawSet();
                        pVp4Player.RemoveFromAutoDrawSet();
                        break;

                    // 4 Players in head to head: up goes to 3 Players and down wraps to 2 Players,
                    // without checking pads.
                    case GameType.PvP4player:
                        pVp4Player.Texture = null;
                        if (controller.ThumbSticks.Left.Y == 1)
                        {
                            //the top selection
                            currentType = GameType.PvP3player;
                            break;
                        }//if (controller.ThumbSticks.Left.Y == 1)
                        else if (controller.ThumbSticks.Left.Y == -1)
                        {
                            //the bottom selection
                            currentType = GameType.PvP2player;
                            break;
                        }//else if (controller.ThumbSticks.Left.Y == -1)
                        else
                        {
                            if (controller.Buttons.A == ButtonState.Pressed)
                            {
                                allObjects.RemoveAllFromAutoDrawSet();
                                //Head to Head 4 Player Start
                                return (int)GameType.PvP4player;
                            }//if (controller.Buttons.A == ButtonState.Pressed)
                        }//else

                        //goes back to head to head and removes all of the stuff.
                        currentType = GameType.PvP;
                        pVp2Player.RemoveFromAutoDrawSet();
                        pVp3Player.RemoveFromAutoDrawSet();
                        pVp4Player.RemoveFromAutoDrawSet();
                        break;
                }//switch (currentType)

                //used for highlighting the selected text.
                switch (currentType)
                {
                    case GameType.Singleplayer:
                        singlePlayer.Texture = "Menu/selection";
                        break;
                    
                    case GameType.Cooperative:
                        cooperative.Texture = "Menu/selection";
                        break;

                    case GameType.PvP:
                        pVp.Texture = "Menu/selection";
                        break;

                    case GameType.KelvinMode:
                        kelvinMode.Texture = "Menu/selection";
                        break;

                    case GameType.ExitGame:
                        QuitGame.Texture = "Menu/selection";
                        break;

                    case GameType.Coop2player:
                        // Opening a sub-list always lands on its 2-player entry, so the list is
                        // shown from here. The 3- and 4-player rows are only reached from inside
                        // the list and are already visible by then. Checking one row is enough
                        // because the three rows are always added and removed together.
                        if (!coop2Player.IsInAutoDrawSet())
                        {
                            coop2Player.AddToAutoDrawSet();
                            coop3Player.AddToAutoDrawSet();
                            coop4Player.AddToAutoDrawSet();
                        }//if
                        coop2Player.Texture = "Menu/selection";
                        break;

                    case GameType.Coop3player:
                        coop3Player.Texture = "Menu/selection";
                        break;

                    case GameType.Coop4player:
                        coop4Player.Texture = "Menu/selection";
                        break;

                    case GameType.PvP2player:
                        // Same as the cooperative sub-list: the head-to-head rows are shown
                        // together when the list opens on 2 Players.
                        if (!pVp2Player.IsInAutoDrawSet())
                        {
                            pVp2Player.AddToAutoDrawSet();
                            pVp3Player.AddToAutoDrawSet();
                            pVp4Player.AddToAutoDrawSet();
                        }//if
                        pVp2Player.Texture = "Menu/selection";
                        break;

                    case GameType.PvP3player:
                        pVp3Player.Texture = "Menu/selection";
                        break;

                    case GameType.PvP4player:
                        pVp4Player.Texture = "Menu/selection";
                        break;
                }//switch (currentType)
            }//else
            // Reached during the countdown and after every accepted input that did not start a
            // game, so the caller keeps showing the menu.
            return (int)GameType.DoNothing;
        }
    }
}
