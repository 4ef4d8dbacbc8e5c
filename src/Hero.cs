/*
 * Drives one controller-bound player ship. Each frame, Update reads that gamepad, fires or runs a
 * special, moves the ship, updates the held weapon, counts down a respawn while dead, rewrites the
 * stats label and returns the remaining lives. heroDeath starts a respawn countdown and a blinking
 * protective shield. Pickups arrive through NewWeapon, which swaps the active gun, and GetPowerUp,
 * which fills the special-weapon stock. The constructor relies on InitializePlayer running before
 * it styles the info rectangles and places the ship, because that call creates them and sets the
 * spawn point. The inDrawSet flag, kept in step by the draw-set overrides, is what Update treats
 * as "alive".
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
    /// <summary>
    /// A circle primitive that owns its five guns, the blast special, two shield circles, a
    /// particle tail, an explosion emitter and five stats rectangles, all created in the
    /// constructor.
    /// </summary>
    public class Hero : XNACS1Circle
    {
        /// <summary>
        /// Number of Update calls the "Player N" label stays on the ship before Update blanks it.
        /// </summary>
        private const int timeForLabel = 200;
        /// <summary>
        /// Respawn delay in updates. The dead branch of Update re-adds the ship on the update after
        /// this count has run down, so 80 gives 81 updates out of play.
        /// </summary>
        private const int timeUntilRespawn = 80;
        /// <summary>
        /// Length of the Invincibility special. Because pulseTimer starts at 220, the shield shows
        /// solid for about 220 updates and then blinks for the remaining 80 or so.
        /// </summary>
        private const int shieldPowUpTime = 300;
        /// <summary>
        /// Length of the blinking shield granted on respawn. It blinks from the start, because
        /// heroDeath sets shieldPulse to true and pulseTimer to ticksPerPulse.
        /// </summary>
        private const int respawnShieldTime = 100;
        /// <summary>
        /// Blink phase length. pulseTimer is reset to 5 and decremented in the same update, so each
        /// shown or hidden phase lasts 4 updates.
        /// </summary>
        private const int ticksPerPulse = 5;
        private const int pulseStartTime = 80;
        private const int speedBurstTime = 200;
        /// <summary>
        /// During a Charge the ship moves this many times the unit direction per update. For
        /// example, a direction of (0,1) moves it 4 units up each frame.
        /// </summary>
        private const float speedMultiplier = 4;
        /// <summary>
        /// While currentSpecial is Empty, the trigger matches no case in Update, so nothing fires.
        /// </summary>
        private enum SpecialWeapon { Charge, Bomb, Invincibility, Empty };
        /// <summary>
        /// All five guns are built once and kept. heroWeapon points at one of them, and
        /// UpdateBullets advances all five so shots keep flying after a switch.
        /// </summary>
        private StandardWeapon stockGun;
        private RapidFireWeapon rapidFire;
        private RicochetWeapon ricochet;
        private ShotgunWeapon shotgun;
        private DetonateWeapon detonate;
        private BlastWeapon blast;
        /// <summary>
        /// Used in PvP: Update picks its texture from Hp and keeps it centred on the ship.
        /// </summary>
        public XNACS1Circle shield;
        /// <summary>
        /// Larger circle that Charge and Invincibility retexture, and that blinks during the shield
        /// timers.
        /// </summary>
        public XNACS1Circle SuperShield;
        /// <summary>
        /// The active gun. It is always one of the five gun fields; it is disabled before every
        /// switch and reset to stockGun on respawn.
        /// </summary>
        private WeaponParent heroWeapon;
        /// <summary>
        /// Stays null until a Bomb pickup sets it to blast. Update only calls it while bombTimer is
        /// above zero, which only a Bomb firing sets.
        /// </summary>
        private WeaponParent heroSpecial;
        private XNACS1ParticleEmitter.ExplodeEmitter ParticleExplode;
        private SpecialWeapon currentSpecial;
        /// <summary>
        /// heroDeath never takes this below zero. Update returns it as its result.
        /// </summary>
        private int numLives;
        private int shieldTimer;
        private int respawnTimer;
        private int labelTimer;
        private int score;
        private int pulseTimer;
        private int playerNumber;
        private int level;
        /// <summary>
        /// Charges left of currentSpecial. When a use brings it to 0, Update sets currentSpecial to
        /// Empty.
        /// </summary>
        private int specialWeaponAmount;
        /// <summary>
        /// While this is above zero, the blast is updated every frame and no special can fire.
        /// </summary>
        private int bombTimer;
        /// <summary>
        /// Set only by NewWeapon and read by returnWepNum. For the same pickup it can differ from
        /// curTex; see NewWeapon.
        /// </summary>
        private int weaponNum;
        private int curTex;
        /// <summary>
        /// PvP hit points. heroDeath resets them to 10, and Update maps them to a shield texture
        /// and shows them in the label.
        /// </summary>
        public int Hp = 10;
        private bool PvP;
        private bool shieldOn;
        private bool shieldPulse;
        private bool inKelvinMode;
        private bool chargeOn;
        private bool invincibilityOn;
        private Vector2 spawnPosition;
        /// <summary>
        /// Copied from the weapon's facing when a Charge starts, so thumbstick input cannot steer
        /// the charge.
        /// </summary>
        private Vector2 chargeDirection;
        private PlayerIndex thisController;
        private XNACS1Rectangle infoBar;
        private XNACS1Rectangle specialInfo;
        private XNACS1Rectangle livesInfo;
        private XNACS1Rectangle scoreInfo;
        private XNACS1Rectangle specialAmountInfo;
        private string heroTexture;
        private string player;
        /// <summary>
        /// Doubles as the alive flag. The draw-set overrides keep it true exactly while the ship is
        /// in the auto draw set, and Update only moves and fires while it is true.
        /// </summary>
        public bool inDrawSet;
        private XNACS1ParticleEmitter.TailEmitter tail;

        public Hero(XNACS1PrimitiveSet allObjects, PlayerIndex controllerNumber, bool kelvinMode) : base()
        {
            // Both shield circles are created at the default Center before the ship is moved to
            // its spawn point. Update recentres them every frame.
            shield = new XNACS1Circle(Center, 2.2f);
            SuperShield = new XNACS1Circle(Center, 2.8f);
            shield.Texture = "shield0";
            SuperShield.Texture = "shield0";
            //Initialize controller Number
            thisController = controllerNumber;
            // Temporary radius: changeTextureHero(1) at the end of the constructor sets it to 2.
            Radius = 1.5f;
            //Create Player's weapons and initial Ammo.
            stockGun = new StandardWeapon(allObjects);
            blast = new BlastWeapon(allObjects);
            rapidFire = new RapidFireWeapon(allObjects);
            ricochet = new RicochetWeapon(allObjects);
            shotgun = new ShotgunWeapon(allObjects);
            detonate = new DetonateWeapon(allObjects);
            heroWeapon = stockGun;
            inKelvinMode = kelvinMode;
            numLives = 3;
            shieldTimer = 0;
            shieldOn = false;
            respawnTimer = 0;
            score = 0;
            level = 0;
            bombTimer = 0;
            specialWeaponAmount = 0;
            currentSpecial = SpecialWeapon.Empty;
            heroSpecial = null;
            chargeOn = false;
            invincibilityOn = false;
            curTex = 1;
            //Draw Player
            InitializePlayer();
            // Replaced almost at once by changeTextureHero(1), which picks the per-controller
            // texture and tail colour.
            Texture = heroTexture;

            //Players bottom info bar
            infoBar.Color = Color.TransparentBlack;
            infoBar.TextureTintColor = Color.TransparentWhite;
            specialInfo.Color = Color.TransparentBlack;
            specialInfo.TextureTintColor = Color.TransparentWhite;
            specialInfo.LabelColor = Color.White;
            specialAmountInfo.Color = Color.TransparentBlack;
            specialAmountInfo.TextureTintColor = Color.TransparentWhite;
            specialAmountInfo.LabelColor = Color.White;
            livesInfo.Color = Color.TransparentBlack;
            livesInfo.TextureTintColor = Color.TransparentWhite;
            livesInfo.LabelColor = Color.White;
            scoreInfo.Color = Color.TransparentBlack;
            scoreInfo.TextureTintColor = Color.TransparentWhite;
            scoreInfo.LabelColor = Color.White;
            //Set Players Position
            Center = spawnPosition;
            labelTimer = timeForLabel;

            // new Vector2(-10) sets both components to -10. heroDeath moves the emitter onto the
            // ship before each explosion.
            ParticleExplode = new XNACS1ParticleEmitter.ExplodeEmitter(new Vector2(-10), 20, 1.5f, "Particle011", Color.TransparentWhite, 50f);

            // Registers the ship, its explosion emitter, the five stats rectangles and both
            // shields in the shared primitive set passed in.
            allObjects.AddToSet(this);
            allObjects.AddToSet(ParticleExplode);
            allObjects.AddToSet(infoBar);
            allObjects.AddToSet(specialInfo);
            allObjects.AddToSet(specialAmountInfo);
            allObjects.AddToSet(livesInfo);
            allObjects.AddToSet(scoreInfo);
            allObjects.AddToSet(shield);
            allObjects.AddToSet(SuperShield);

            // The tail is attached to the ship, so it follows it without its own positioning.
            // changeTextureHero retunes its size, life, texture and colour.
            tail = new XNACS1ParticleEmitter.TailEmitter(Vector2.One, 15, .4f, "Particle011", Color.White);
            tail.AttachedPrimitive = this;
            // Sets curTex to 1 and the radius to 2, and gives the tail its colour for this
            // controller.
            changeTextureHero(1);
            inDrawSet = true;
        }

        public int Update()
        {
            if (PvP)
            {
                shield.Center = Center;
                // An Hp outside 1 to 10 matches no case and leaves the previous texture in place.
                switch (Hp)
                {
                    case 1:
                        shield.Texture = "shield0";
                        break;
                    case 2:
                        shield.Texture = "shield9";
                        break;
                    case 3:
                        shield.Texture = "shield8";
                        break;
                    case 4:
                        shield.Texture = "shield7";
                        break;
                    case 5:
                        shield.Texture = "shield6";
                        break;
                    case 6:
                        shield.Texture = "shield5";
                        break;
                    case 7:
                        shield.Texture = "shield4";
                        break;
                    case 8:
                        shield.Texture = "shield3";
                        break;
                    case 9:
                        shield.Texture = "shield2";
                        break;
                    case 10:
                        shield.Texture = "shield";
                        break;
                }
            }
            // Brings the ship to the top of the draw order every frame, so it draws over other
            // primitives.
            TopOfAutoDrawSet();
            // The pad is read once per update, and that one snapshot drives specials, movement and
            // the weapon.
            GamePadState gpState = GamePad.GetState(thisController);

            //Update the Label
            if (labelTimer > 0)
                labelTimer--;
            else
                Label = "";

            //If we still have lives left, update player, otherwise just wait till
            //the game is over.
            if (inDrawSet)
            {
                // A special fires only while the right trigger is held, ammo is left and no blast
                // is still running. The trigger is read every frame, so each special is guarded
                // against re-firing while it runs: Invincibility by invincibilityOn, Charge by
                // chargeOn and Bomb by bombTimer.
                if (gpState.Triggers.Right > 0 && specialWeaponAmount > 0 && bombTimer == 0)
                {
                    switch (currentSpecial)
                    {
                        case SpecialWeapon.Bomb:
                            //Blast
                            heroSpecial.Fire(this);
                            specialWeaponAmount--;
                            // Starts the 40-update blast window. During it, heroSpecial.Update
                            // runs each frame and the trigger check above is blocked.
                            bombTimer = 40;
                            break;
                        case SpecialWeapon.Charge:
                            //speed burst
                            if (!chargeOn)
                            {
                                shieldOn = true;
                                chargeOn = true;
                                // Takes the weapon's facing, not the ship's FrontDirection, as the
                                // fixed charge heading.
                                chargeDirection = heroWeapon.FrontDirection;
                                SuperShield.Texture = "shield2";
                                specialWeaponAmount--;
                            }
                            break;
                        case SpecialWeapon.Invincibility:
                            //Invincibility
                            if (!invincibilityOn)
                            {
                                SuperShield.AddToAutoDrawSet();
                                SuperShield.Texture = "shield2";
                                shieldTimer = shieldPowUpTime;
                                // Solid phase before blinking. The else branch below counts 220
                                // down to 1 and then starts 4-update blinks, while shieldTimer
                                // ends the effect after 300 updates.
                                pulseTimer = 220;
                                shieldPulse = false;
                                shieldOn = true;
                                invincibilityOn = true;
                                specialWeaponAmount--;
                            }
                            break;
                    }
                    // Only a use can reach zero here, so the special slot is emptied right after
                    // its last charge.
                    if(specialWeaponAmount == 0)
                    {
                        currentSpecial = SpecialWeapon.Empty;
                    }
                }

                if (chargeOn)
                {
                    // Thumbstick input is ignored while charging; the ship moves only along the
                    // fixed heading until it hits a wall.
                    Center += speedMultiplier * chargeDirection;
                    FrontDirection = chargeDirection;
                    tail.InitialSize = 4f;
                    BoundCollideStatus collideStatus;
                    // A collision with any of the four world edges ends the charge, drops shieldOn
                    // and restores the shield and tail look.
                    collideStatus = XNACS1Base.World.CollideWorldBound(this);
                    switch (collideStatus)
                    {
                        case BoundCollideStatus.CollideTop:
                        case BoundCollideStatus.CollideBottom:
                        case BoundCollideStatus.CollideLeft:
                        case BoundCollideStatus.CollideRight:
                            chargeOn = false;
                            shieldOn = false;
                            SuperShield.Texture = "shield0";
                            // Reapplies the current look, which also resets the tail size that was
                            // enlarged to 4 during the charge.
                            changeTextureHero(curTex);
                            break;
                    }
                }
                else
                {
                    //Left Thumbstick moves player.  Use normalized left Thumbstick to calculate
                    //where the player's facing
                    Center = Center + gpState.ThumbSticks.Left;
                    // Facing changes only with a non-zero stick, which avoids normalizing a zero
                    // vector and keeps the last facing when the stick is released.
                    if (gpState.ThumbSticks.Left.Length() > 0)
                    {
                        Vector2 temp = gpState.ThumbSticks.Left;
                        temp.Normalize();
                        FrontDirection = temp;
                    }
                }

                if (invincibilityOn)
                {
                    if (shieldTimer > 0)
                    {
                        if (shieldPulse == true)
                        {
                            // Each branch flips shieldPulse when the countdown reaches 1, then
                            // resets and decrements it. Starting from 5, this gives 4 updates of
                            // "shield0" and 4 of "shield2" in turn.
                            if (pulseTimer == 1)
                            {
                                shieldPulse = false;
                                pulseTimer = ticksPerPulse;
                            }
                            pulseTimer--;
                            SuperShield.Texture = "shield0";
                        }
                        else
                        {
                            if (pulseTimer == 1)
                            {
                                shieldPulse = true;
                                pulseTimer = ticksPerPulse;
                            }
                            pulseTimer--;
                            SuperShield.Texture = "shield2";
                        }
                        // The whole effect ends when this reaches 0, whatever the blink phase.
                        shieldTimer--;
                    }
                    else
                    {
                        // Clears shieldOn even if a Charge set it, and resets the shield look.
                        shieldOn = false;
                        invincibilityOn = false;
                        SuperShield.Texture = "shield0";
                    }
                }

                //Update Player weapon to which weapon the player is using
                heroWeapon.Update(this, gpState);

                //The player cannot leave the screen.
                XNACS1Base.World.ClampAtWorldBound(this);

                // Runs after the weapon update and the world clamp, so the shields sit on the
                // ship's final position for the frame.
                SuperShield.Center = Center;
                if (PvP)
                {
                    shield.Center = Center;
                }
            }
            else
            {
                //The player is dead, but still has lives left to use.
                //Ave been dead for timeUntilRespawn amount of time
                //are back alive back at their spawn position.
                if (respawnTimer == 0)
                {
                    // The ship is re-added only while lives remain or Kelvin mode is on. Otherwise
                    // it stays out until the game ends.
                    if (numLives > 0 || inKelvinMode)
                    {
                        AddToAutoDrawSet();
                        shield.AddToAutoDrawSet();
                        changeTextureHero(curTex);
                    }
                }
                // The zero check above runs before this decrement. With respawnTimer at 80, the
                // timer reaches 0 on the 80th update and the ship returns on the 81st.
                if (respawnTimer > 0)
                {
                    if (numLives > 0 || inKelvinMode)
                    {
                        respawnTimer--;
                    }
                }
            }
            // Runs outside the alive check, so a blast already started finishes its 40 updates
            // even if the ship dies.
            if (bombTimer > 0)
            {
                heroSpecial.Update(this, gpState);
                bombTimer--;
            }
            UpdateBullets();
            string spaces = "";
            // The trailing space in PvP keeps the label the same length: "Hit Points: 9 " and "Hit
            // Points: 10" both end at the same column.
            if (PvP && Hp < 10)
            {
                spaces = " ";
            }
            else if (PvP && Hp >= 10)
            {
                spaces = "";
            }
            if (PvP == true)
                //Update the Player's infobar
                infoBar.Label = player + " Lives = " + numLives + "  Hit Points: " + Hp + spaces;
            else
                infoBar.Label = "  " + player + " Lives = " + numLives + " Score = " + score + " Power: " + DisplaySpecial() + " Left: " + specialWeaponAmount;
            // The caller receives the remaining lives. Because heroDeath never lowers it below
            // zero, 0 is the lowest value returned.
            return numLives;
        }           


        public void NewWeapon(int newWeapon)
        {
            // The current gun is disabled even when newWeapon matches no case. In that case
            // heroWeapon is left pointing at the disabled gun.
            heroWeapon.Disable();
            // Cases 1 to 4 give rapid fire, ricochet, shotgun and detonate. weaponNum and curTex
            // for them are 3, 1, 2 and 4.
            switch (newWeapon)
            {
                case 1:
                    heroWeapon = rapidFire;
                    weaponNum = 3;
                    // Only curTex is recorded here. The ship's look changes when
                    // changeTextureHero(curTex) next runs, for example at the end of a charge or
                    // on respawn.
                    curTex = 3;
                    break;
                case 2:
                    heroWeapon = ricochet;
                    weaponNum = 1;
                    curTex = 1;
                    break;
                case 3:
                    heroWeapon = shotgun;
                    weaponNum = 2;
                    curTex = 2;
                    break;
                case 4:
                    heroWeapon = detonate;
                    weaponNum = 4;
                    curTex = 4;
                    break;
                default:
                    break;
            }
        }

        public WeaponParent GetWeapon()
        {
            return heroWeapon;
        }

        public void GetPowerUp(int powerUp)
        {
            // A pickup of the special already held adds to its stock; a different special replaces
            // the stock. For example, Charge while holding Charge with 1 left gives 4, while
            // Charge after Bomb gives 3.
            switch (powerUp)
            {
                case 1:
                    //Charge
                    if (currentSpecial == SpecialWeapon.Charge)
                        specialWeaponAmount += 3;
                    else
                    {
                        // Charge comes in packs of 3, while Invincibility and Bomb give 1 each.
                        specialWeaponAmount = 3;
                        currentSpecial = SpecialWeapon.Charge;
                    }
                    break;
                case 2:
                    //Extra Life
                    numLives++;
                    break;
                case 3:
                    //Invincibility Orb
                    if (currentSpecial == SpecialWeapon.Invincibility)
                        specialWeaponAmount += 1;
                    else
                    {
                        currentSpecial = SpecialWeapon.Invincibility;
                        specialWeaponAmount = 1;
                    }
                    break;
                case 4:
                    //Blast
                    if (currentSpecial == SpecialWeapon.Bomb)
                        specialWeaponAmount += 1;
                    else
                    {
                        currentSpecial = SpecialWeapon.Bomb;
                        // Bomb is the only special that runs through a weapon object, so
                        // heroSpecial is set only here.
                        heroSpecial = blast;
                        specialWeaponAmount = 1;
                    }
                    break;
                default:
                    break;
            }
        }

        public void heroDeath()
        {
            // Hit points refill on every death, including the last one.
            Hp = 10;
            RemoveFromAutoDrawSet();
            heroWeapon.Disable();
            shield.RemoveFromAutoDrawSet();
            // Lives stop at zero. In Kelvin mode the ship keeps respawning with 0 lives.
            if (numLives > 0)
            {
                numLives--;
            }
            XNACS1Base.PlayACue("General/EnemyExplodes");
            // The explosion runs at the death spot before Center is moved to spawn: 250 white
            // particles, then 100 gold.
            ParticleExplode.Center = Center;
            ParticleExplode.DefaultColor = Color.White;
            ParticleExplode.Explode(250);
            ParticleExplode.DefaultColor = Color.Gold;
            ParticleExplode.Explode(100);
            // The respawn setup applies only while the ship can come back; otherwise the ship
            // stays out of the draw set.
            if (numLives > 0 || inKelvinMode)
            {
                //Restart player at spawnposition with base weapons
                respawnTimer = timeUntilRespawn;
                Center = spawnPosition;
                // A respawn drops any picked-up gun in favour of stockGun, after the old gun was
                // disabled above.
                heroWeapon = stockGun;
                SuperShield.AddToAutoDrawSet();
                shieldOn = true;
                invincibilityOn = true;
                // Gives the blinking respawn shield for 100 updates, starting in the hidden phase
                // with a 5-count.
                shieldTimer = respawnShieldTime;
                shieldPulse = true;
                pulseTimer = ticksPerPulse;
            }
            // Applies curTex to whichever gun is now active. That is stockGun after a respawn, or
            // the disabled gun after a final death.
            heroWeapon.changeTexture(curTex);
        }

        public bool ShieldOn()
        {
            return shieldOn;
        }

        public void changeTextureHero(int type)
        {
            // Types 1 to 4 each pick a per-controller ship texture and tail settings, and set the
            // radius to 2. Any other value changes only curTex.
            if (type == 1)
            {

                tail.InitialLife = 10;
                tail.InitialSize = 1.5f;
                tail.Texture = "particle011";
                if (thisController == PlayerIndex.One)
                {
                    Texture = "Hero/dreamwars_hero_p1";
                    tail.DefaultColor = Color.Blue;
                }
                else if (thisController == PlayerIndex.Two)
                {
                    Texture = "Hero/dreamwars_hero_p2";
                    tail.DefaultColor = Color.Green;
                }
                else if (thisController == PlayerIndex.Three)
                {
                    Texture = "Hero/dreamwars_hero_p3";
                    tail.DefaultColor = Color.Yellow;
                }
                else
                {
                    Texture = "Hero/dreamwars_hero_p4";
                    tail.DefaultColor = Color.Red;
                }
                Radius = 2f;
            }
            else if (type == 2)
            {
                tail.InitialSize = 3f;
                tail.InitialLife = 2;
                tail.Texture = "particle011";
                if (thisController == PlayerIndex.One)
                {
                    Texture = "Hero/Hero-Fantasy1";
                    tail.DefaultColor = Color.Blue;
                }
                else if (thisController == PlayerIndex.Two)
                {
                    Texture = "Hero/Hero-Fantasy2";
                    tail.DefaultColor = Color.Green;
                }
                else if (thisController == PlayerIndex.Three)
                {
                    Texture = "Hero/Hero-Fantasy3";
                    tail.DefaultColor = Color.Yellow;
                }
                else
                {
                    Texture = "Hero/Hero-Fantasy4";
                    tail.DefaultColor = Color.Red;
                }
                Radius = 2f;
            }
            else if (type == 3)
            {
                tail.InitialSize = 1.5f;
                tail.InitialLife = 10;
                tail.Texture = "particle011";
                if (thisController == PlayerIndex.One)
                {
                    Texture = "Hero/Hero-SciFi";
                    tail.DefaultColor = Color.Blue;
                }
                else if (thisController == PlayerIndex.Two)
                {
                    Texture = "Hero/Hero-SciFi2";
                    tail.DefaultColor = Color.Green;
                }
                else if (thisController == PlayerIndex.Three)
                {
                    Texture = "Hero/Hero-SciFi3";
                    tail.DefaultColor = Color.Yellow;
                }
                else
                {
                    Texture = "Hero/Hero-SciFi4";
                    tail.DefaultColor = Color.Red;
                }
                Radius = 2f;
            }
            else if (type == 4)
            {
                tail.InitialSize = 1f;
                tail.InitialLife = 4;
                tail.Texture = "ParticleFeet";
                if (thisController == PlayerIndex.One)
                {
                    Texture = "Hero/Hero-Horror1";
                    tail.DefaultColor = Color.Blue;
                }
                else if (thisController == PlayerIndex.Two)
                {
                    Texture = "Hero/Hero-Horror2";
                    tail.DefaultColor = Color.Green;
                }
                else if (thisController == PlayerIndex.Three)
                {
                    Texture = "Hero/Hero-Horror3";
                    tail.DefaultColor = Color.Yellow;
                }
                else
                {
                    Texture = "Hero/Hero-Horror4";
                    tail.DefaultColor = Color.Red;
                }
                Radius = 2f;
            }
            // Stored so that later calls to changeTextureHero(curTex), at the end of a charge or
            // on respawn, restore this look.
            curTex = type;
        }

        public void InitializePlayer()
        {
            // Players 1 and 2 get stats bars along y = 55 and players 3 and 4 along y = 1.3. Spawn
            // points lie at x 33.3 or 66.6 and y 37.5 or 18.75.
            switch (thisController)
            {
                case PlayerIndex.One:
                    spawnPosition = new Vector2(33.3f, 37.5f);
                    Label = "Player 1";
                    LabelColor = Color.Blue;
                    heroTexture = "hero/dreamwars_hero_p1";
                    // Every stats rectangle is 8 by 2 with an empty label. The constructor styles
                    // them, and Update writes only infoBar's label.
                    infoBar = new XNACS1Rectangle(new Vector2(21.5f, 55f), 8f, 2, "");
                    infoBar.LabelColor = Color.Blue;
                    specialInfo = new XNACS1Rectangle(new Vector2(32.3f, 55f), 8f, 2, "");
                    specialAmountInfo = new XNACS1Rectangle(new Vector2(42.5f, 55f), 8f, 2, "");
                    livesInfo = new XNACS1Rectangle(new Vector2(12.8f, 55f), 8f, 2, "");
                    scoreInfo = new XNACS1Rectangle(new Vector2(21.3f, 55f), 8f, 2, "");
                    player = "Player 1:"; //Displayed in stats
                    playerNumber = 1; //Also displayed in states
                    break;
                case PlayerIndex.Two:
                    spawnPosition = new Vector2(66.6f, 37.5f);
                    Label = "Player 2";
                    LabelColor = Color.Lime;
                    heroTexture = "hero/dreamwars_hero_p2";
                    infoBar = new XNACS1Rectangle(new Vector2(77f, 55f), 8f, 2, "");
                    infoBar.LabelColor = Color.Lime;
                    specialInfo = new XNACS1Rectangle(new Vector2(88.3f, 55f), 8f, 2, "");
                    specialAmountInfo = new XNACS1Rectangle(new Vector2(98.5f, 55f), 8f, 2, "");
                    livesInfo = new XNACS1Rectangle(new Vector2(68.3f, 55f), 8f, 2, "");
                    scoreInfo = new XNACS1Rectangle(new Vector2(77.1f, 55f), 8f, 2, "");
                    player = "Player 2:"; //Displayed in stats
                    playerNumber = 2; //Also displayed in states
                    break;
                case PlayerIndex.Three:
                    spawnPosition = new Vector2(33.3f, 18.75f);
                    Label = "Player 3";
                    LabelColor = Color.Yellow;
                    heroTexture = "hero/dreamwars_hero_p3";
                    infoBar = new XNACS1Rectangle(new Vector2(21.5f, 1.3f), 8f, 2, "");
                    specialInfo = new XNACS1Rectangle(new Vector2(32.3f, 1.3f), 8f, 2, "");
                    specialAmountInfo = new XNACS1Rectangle(new Vector2(42.5f, 1.3f), 8f, 2, "");
                    livesInfo = new XNACS1Rectangle(new Vector2(12.8f, 1.3f), 8f, 2, "");
                    scoreInfo = new XNACS1Rectangle(new Vector2(21.3f, 1.3f), 8f, 2, "");
                    infoBar.LabelColor = Color.Yellow;
                    player = "Player 3:"; //Displayed in stats
                    playerNumber = 3; //Also displayed in states
                    break;
                case PlayerIndex.Four:
                    spawnPosition = new Vector2(66.6f, 18.75f);
                    Label = "Player 4";
                    LabelColor = Color.Red;
                    heroTexture = "hero/dreamwars_hero_p4";
                    infoBar = new XNACS1Rectangle(new Vector2(77f, 1.3f), 8f, 2, "");
                    specialInfo = new XNACS1Rectangle(new Vector2(88.3f, 1.3f), 8f, 2, "");
                    specialAmountInfo = new XNACS1Rectangle(new Vector2(98.5f, 1.3f), 8f, 2, "");
                    livesInfo = new XNACS1Rectangle(new Vector2(68.3f, 1.3f), 8f, 2, "");
                    scoreInfo = new XNACS1Rectangle(new Vector2(77.1f, 1.3f), 8f, 2, "");
                    infoBar.LabelColor = Color.Red;
                    player = "Player 4:"; //Displayed in stats
                    playerNumber = 4; //Also displayed in states
                    break;
            }            
        }

        public override void RemoveFromAutoDrawSet()
        {
            base.RemoveFromAutoDrawSet();
            // Keeps inDrawSet false while the ship is out of the draw set, which switches Update
            // to its respawn branch.
            inDrawSet = false;
        }

        public override void AddToAutoDrawSet()
        {
            base.AddToAutoDrawSet();
            // Marks the ship alive again so the next Update handles input.
            inDrawSet = true;
        }

        public PlayerIndex GetPlayerNumber()
        {
            return thisController;
        }

        public void GetPoints(int points)
        {
            score += points;
        }

        public void SetPvP()
        {
            PvP = true;            
        }

        public string GetStats()
        {
            // Outside PvP, returns level and score. In PvP, returns a win line only for a player
            // with lives left, and an empty string for the others.
            if (!PvP)
                return "Player " + playerNumber + "   Level: " + level + "   Score: " + score;
            else
            {
                if (numLives > 0)
                    return "Player " + playerNumber + "   Wins";
                else
                    return "";
            }
        }

        public int GetLives()
        {
            return numLives;
        }

        public void SetLevel(int levelNum)
        {
            level = levelNum;
        }

        public int GetBombTimer()
        {
            return bombTimer;
        }

        public WeaponParent GetSpecial()
        {
            return heroSpecial;
        }

        private string DisplaySpecial()
        {
            // Each name is padded to seven characters so the values after it in the stats label do
            // not shift.
            switch (currentSpecial)
            {
                case SpecialWeapon.Bomb:
                    return "Blast  ";
                case SpecialWeapon.Charge:
                    return "Charge ";
                case SpecialWeapon.Invincibility:
                    return "Shield ";
                default:
                    return "Empty  ";
            }
        }

        private void UpdateBullets()
        {
            // Advances shots of all five guns every update, even while dead. The blast is advanced
            // separately through heroSpecial while bombTimer runs.
            stockGun.UpdateBullets();
            rapidFire.UpdateBullets();
            ricochet.UpdateBullets();
            shotgun.UpdateBullets();
            detonate.UpdateBullets();
        }

        public bool IsChargeOn()
        {
            return chargeOn;
        }        

        public int returnWepNum()
        {
            // Returns the code NewWeapon stored, which starts at 0 until the first weapon pickup.
            return weaponNum;
        }
    }
}
