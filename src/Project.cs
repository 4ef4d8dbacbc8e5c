/*
 * Runs the game as a screen state machine. Each frame, if nextScreen differs from currentScreen,
 * it first initializes the requested screen, then updates the current screen and turns that
 * screen's result into the next request. Single player, co-op and the extra mode share one
 * GameScreen, while PvP modes share one PvPGameScreen. typeOfGame remembers the chosen gameplay
 * mode so pause, restart and game over can return to it. A change requested in one frame takes
 * effect at the start of the next.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FinalProject
{
    public class Project : XNACS1Base
    {
        /// <summary>
        /// The gameplay members differ only in the arguments passed to the shared screens'
        /// InitializeWorld; inGameOver and inPause are reached only from gameplay modes.
        /// </summary>
        enum InScreen
        {
            inMenu,
            inSinglePlayer,
            inGameOver,
            inKelvinMode,
            inPause,
            inCoop2Player,
            inCoop3Player,
            inCoop4Player,
            inPvP2Player,
            inPvP3Player,
            inPvP4Player
        }

        private MenuScreen menu;
        private GameScreen game;
        private GameOverScreen gameOver;
        private PauseScreen pause;
        private PvPGameScreen pVpGame;

        private InScreen currentScreen;
        private InScreen nextScreen;
        /// <summary>
        /// Set only when the menu picks a mode and left alone by pause and game over, so it is the
        /// mode that restart and resume go back to.
        /// </summary>
        private InScreen typeOfGame;

        protected override void InitializeWorld()
        {
            pVpGame = new PvPGameScreen();
            menu = new MenuScreen();
            game = new GameScreen();
            gameOver = new GameOverScreen();
            pause = new PauseScreen();
            // The menu is initialized here directly because currentScreen and nextScreen both
            // start as inMenu, so the transition block in UpdateWorld never runs for it.
            menu.InitializeWorld();
            currentScreen = InScreen.inMenu;
            nextScreen = InScreen.inMenu;
        }

        protected override void UpdateWorld()
        {
            // Check if needed to change displays
            if(nextScreen != currentScreen)
            {
                // Building the screen here, rather than where nextScreen is set, means each new
                // screen is initialized once, on the first frame it is shown.
                switch (nextScreen)
                {
                    case InScreen.inMenu: menu.InitializeWorld();
                        break;
                    case InScreen.inSinglePlayer: game.InitializeWorld(true, 1);
                        break;
                    case InScreen.inCoop2Player: game.InitializeWorld(true, 2);
                        break;
                    case InScreen.inCoop3Player: game.InitializeWorld(true, 3);
                        break;
                    case InScreen.inCoop4Player: game.InitializeWorld(true, 4);
                        break;
                    case InScreen.inPvP2Player: pVpGame.InitializeWorld(2);
                        break;
                    case InScreen.inPvP3Player: pVpGame.InitializeWorld(3);
                        break;
                    case InScreen.inPvP4Player: pVpGame.InitializeWorld(4);
                        break;
                    case InScreen.inKelvinMode: game.InitializeWorld(false, 1);
                        break;
                    // currentScreen still holds the screen being left at this point, so it decides
                    // whether stats come from the PvP screen or the shared game screen; moving the
                    // assignment below this switch would break that.
                    case InScreen.inGameOver: if(currentScreen == InScreen.inPvP2Player || currentScreen == InScreen.inPvP3Player || currentScreen == InScreen.inPvP4Player)
                                                gameOver.InitializeWorld(pVpGame.GetStats());
                                              else
                                                gameOver.InitializeWorld(game.GetStats());
                        break;
                    case InScreen.inPause: pause.InitializeWorld();
                        break;
                }
                currentScreen = nextScreen;
            }
                  
            // Update specific screens
            switch (currentScreen)
            {
                case InScreen.inMenu:
                    // Results 0 to 7 pick a mode, 8 exits, and any other value leaves the menu
                    // showing.
                    switch (menu.UpdateWorld())
                    {
                        case 0: typeOfGame = InScreen.inSinglePlayer;
                                nextScreen = typeOfGame;
                            break;
                        case 1:
                            typeOfGame = InScreen.inCoop2Player;
                            nextScreen = typeOfGame;
                            break;
                        case 2:
                            typeOfGame = InScreen.inCoop3Player;
                            nextScreen = typeOfGame;  
                            break;
                        case 3:
                            typeOfGame = InScreen.inCoop4Player;
                            nextScreen = typeOfGame; 
                            break;
                        case 4:
                            typeOfGame = InScreen.inPvP2Player;
                            nextScreen = typeOfGame;
                            break;
                        case 5:
                            typeOfGame = InScreen.inPvP3Player;
                            nextScreen = typeOfGame;
                            break;
                        case 6:
                            typeOfGame = InScreen.inPvP4Player;
                            nextScreen = typeOfGame;
                            break;
                        case 7: typeOfGame = InScreen.inKelvinMode;
                                nextScreen = typeOfGame;
                            break;
                        case 8: Exit();
                            break;
                    }
                    break;
                case InScreen.inSinglePlayer:
                case InScreen.inKelvinMode:    
                case InScreen.inCoop2Player:
                case InScreen.inCoop3Player:
                case InScreen.inCoop4Player:
                    // Only Pause and GameOver lead anywhere; any other result keeps the mode
                    // running.
                    switch(game.UpdateWorld())
                    {
                        case "Pause":
                            World.Paused = true;    // Pause the game (stops time)
                            nextScreen = InScreen.inPause;
                            break;
                        case "GameOver":
                            nextScreen = InScreen.inGameOver;
                            break;
                    }
                    break;
                    case InScreen.inPvP2Player:
                case InScreen.inPvP3Player:
                case InScreen.inPvP4Player:
                    switch(pVpGame.UpdateWorld())
                    {
                        case "Pause":
                            World.Paused = true;    // Pause the game (stops time)
                            nextScreen = InScreen.inPause;
                            break;
                        case "GameOver":
                            nextScreen = InScreen.inGameOver;
                            break;
                    }
                    break;
                case InScreen.inGameOver:
                    switch(gameOver.UpdateWorld())
                    {
                        case "RestartGame":
                            // Because typeOfGame differs from inGameOver, the next frame
                            // re-initializes the chosen mode and starts it afresh.
                            nextScreen = typeOfGame;  
                            break;
                        case "ExitGame":
                            Exit();
                            break;
                        case "Menu":
                            nextScreen = InScreen.inMenu;
                            break;
                    }
                    break;
                case InScreen.inPause:
                    switch(pause.UpdateWorld())
                    {
                        // Setting currentScreen as well as nextScreen keeps the transition block
                        // from running, so the paused game resumes with its state instead of being
                        // re-initialized.
                        case "Start":
                            World.Paused = false;    // Resume the game (resumes time)
                            nextScreen = typeOfGame;
                            currentScreen = typeOfGame;
                            break;
                        case "ExitGame":
                            Exit();
                            break;
                    }
                    break;
            }
        }
    }
}
