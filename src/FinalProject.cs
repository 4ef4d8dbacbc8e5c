using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using CPI311.GameEngine;

namespace FinalProject
{
    /// <summary>
    /// Game with ten independent sphere sets. Set k owns transformsK, collidersK and rigidbodiesK,
    /// which must stay index-aligned: element i of each list describes the same sphere. It also
    /// owns mouseOverK, sphereKClear and effectK, and has its own AddSphereK, SphereKUpdate,
    /// SphereKDraw and RemoveSphereK.
    /// </summary>
    public class FinalProject : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        SpriteFont font;

        Model model, model2;

        Random random;

        // for collision testing
        int numberCollisions;

        // for mouse picking color of sphere
        bool mouseOver, mouseOver2, mouseOver3, mouseOver4, mouseOver5, mouseOver6, mouseOver7, mouseOver8, mouseOver9, mouseOver10;

        // for if mouse clicks on special sphere
        bool sphereClear, sphere2Clear, sphere3Clear, sphere4Clear, sphere5Clear, sphere6Clear, sphere7Clear, sphere8Clear, sphere9Clear, sphere10Clear;

        bool displayHelp;

        Transform cameraTransform;
        Camera camera;
        Camera topDownCamera;

        Effect effect, effect2, effect3, effect4, effect5, effect6, effect7, effect8, effect9, effect10;

        Light light, light2;

        Texture2D texture;

        int zoom;
        int zoom2;

        // for timer and destroying set 
        int timer;

        List<Camera> cameras;
        List<Collider> colliders, colliders2, colliders3, colliders4, colliders5, colliders6, colliders7, colliders8, colliders9, colliders10;
        List<Transform> transforms, transforms2, transforms3, transforms4, transforms5, transforms6, transforms7, transforms8, transforms9, transforms10;
        List<Rigidbody> rigidbodies, rigidbodies2, rigidbodies3, rigidbodies4, rigidbodies5, rigidbodies6, rigidbodies7, rigidbodies8, rigidbodies9, rigidbodies10;

        BoxCollider boxCollider;

        public FinalProject()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            cameras = new List<Camera>();

            // The system cursor is shown because the player aims by hovering and clicking.
            IsMouseVisible = true;

            displayHelp = false;

            mouseOver = false;
            mouseOver2 = false;
            mouseOver3 = false;
            mouseOver4 = false;
            mouseOver5 = false;
            mouseOver6 = false;
            mouseOver7 = false;
            mouseOver8 = false;
            mouseOver9 = false;
            mouseOver10 = false;

            sphereClear = false;
            sphere2Clear = false;
            sphere3Clear = false;
            sphere4Clear = false;
            sphere5Clear = false;
            sphere6Clear = false;
            sphere7Clear = false;
            sphere8Clear = false;
            sphere9Clear = false;
            sphere10Clear = false;

            // Starting distances: side camera 20 units out, top camera 30 units up, both inside
            // the 1..60 range enforced in Update.
            zoom = 20;
            zoom2 = 30;

            // Counts Update calls, not seconds. Each Update subtracts 1, so 6000 lasts 100 seconds
            // at MonoGame's default fixed step of 60 updates per second. A different frame rate
            // changes the real play time.
            timer = 6000;
        }

        protected override void Initialize()
        {
            CPI311.GameEngine.Time.Initialize();
            InputManager.Initialize();
            ScreenManager.Initialize(graphics);

            random = new Random();

            transforms = new List<Transform>();
            rigidbodies = new List<Rigidbody>();
            colliders = new List<Collider>();

            transforms2 = new List<Transform>();
            rigidbodies2 = new List<Rigidbody>();
            colliders2 = new List<Collider>();

            transforms3 = new List<Transform>();
            rigidbodies3 = new List<Rigidbody>();
            colliders3 = new List<Collider>();

            transforms4 = new List<Transform>();
            rigidbodies4 = new List<Rigidbody>();
            colliders4 = new List<Collider>();

            transforms5 = new List<Transform>();
            rigidbodies5 = new List<Rigidbody>();
            colliders5 = new List<Collider>();

            transforms6 = new List<Transform>();
            rigidbodies6 = new List<Rigidbody>();
            colliders6 = new List<Collider>();

            transforms7 = new List<Transform>();
            rigidbodies7 = new List<Rigidbody>();
            colliders7 = new List<Collider>();

            transforms8 = new List<Transform>();
            rigidbodies8 = new List<Rigidbody>();
            colliders8 = new List<Collider>();

            transforms9 = new List<Transform>();
            rigidbodies9 = new List<Rigidbody>();
            colliders9 = new List<Collider>();

            transforms10 = new List<Transform>();
            rigidbodies10 = new List<Rigidbody>();
            colliders10 = new List<Collider>();

            boxCollider = new BoxCollider();
            // All ten sets bounce inside this one shared box. Spheres of different sets are never
            // tested against each other.
            boxCollider.Size = 20.0f;

            // makes x spheres in a vector direction
            for (int i = 0; i < 6; i++)
            {
                AddSphere(i);
                AddSphere2(i);
                AddSphere3(i);
                AddSphere4(i);
                AddSphere5(i);
                AddSphere6(i);
                AddSphere7(i);
                AddSphere8(i);
                AddSphere9(i);
                AddSphere10(i);
            }

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // One effect per set, so each set can hold its own DiffuseColor. Sharing a single
            // effect would make all sets the same color.
            effect = Content.Load<Effect>("SimpleShading");
            effect2 = Content.Load<Effect>("SimpleShading2");
            effect3 = Content.Load<Effect>("SimpleShading3");
            effect4 = Content.Load<Effect>("SimpleShading4");
            effect5 = Content.Load<Effect>("SimpleShading5");
            effect6 = Content.Load<Effect>("SimpleShading6");
            effect7 = Content.Load<Effect>("SimpleShading7");
            effect8 = Content.Load<Effect>("SimpleShading8");
            effect9 = Content.Load<Effect>("SimpleShading9");
            effect10 = Content.Load<Effect>("SimpleShading10");

            texture = Content.Load<Texture2D>("Square");

            font = Content.Load<SpriteFont>("Font");

            // The sphere mesh is shared by all sixty spheres; only the World matrix differs per
            // draw.
            model = Content.Load<Model>("Sphere");
            (model.Meshes[0].Effects[0] as BasicEffect).EnableDefaultLighting();

            // Sets a 960x540 window; each camera view then covers 480x540.
            ScreenManager.Setup(false, 960, 540);

            topDownCamera = new Camera();
            topDownCamera.Transform = new Transform();
            topDownCamera.Transform.LocalPosition = Vector3.Up * zoom2;
            // Rotating -90 degrees about Right turns the camera from looking down -Z to looking
            // down -Y. Placed on +Y, it then looks straight down at the box.
            topDownCamera.Transform.Rotate(Vector3.Right, -MathHelper.Pi / 2.0f);
            // Position and Size are fractions of the screen: this camera takes the right half and
            // the other camera the left half.
            topDownCamera.Position = new Vector2(0.5f, 0.0f);
            topDownCamera.Size = new Vector2(0.5f, 1.0f);
            // Aspect ratio is taken from this camera's own half-screen viewport so the top view is
            // not stretched horizontally.
            topDownCamera.AspectRatio = topDownCamera.Viewport.AspectRatio;

            camera = new Camera();
            camera.Transform = new Transform();
            // The side camera sits on +Z looking toward the origin; zoom is its distance, kept
            // within 1..60 by Update.
            camera.Transform.LocalPosition = Vector3.Backward * zoom;
            camera.Position = new Vector2(0.0f, 0.0f);
            camera.Size = new Vector2(0.5f, 1.0f);
            camera.AspectRatio = camera.Viewport.AspectRatio;

            cameras.Add(topDownCamera);
            cameras.Add(camera);

            light = new Light();
            Transform t = new Transform();
            // puts light closer to screen
            t.LocalPosition = Vector3.Backward * 30.0f + Vector3.Right * 3.0f;
            light.Transform = t;

            light2 = new Light();
            Transform t2 = new Transform();
            // puts light closer to screen
            t2.LocalPosition = Vector3.Backward * 10.0f + Vector3.Left * 2.0f;
            light2.Transform = t2;
        }

        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// The order within a frame is input, clicks, physics and hover per set, then the timer.
        /// Clicks therefore act on the hover state left by the previous frame's updates.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();

            // Engine time and input must advance before any key or mouse query below, or presses
            // would be read one frame late.
            CPI311.GameEngine.Time.Update(gameTime);
            InputManager.Update();

            // Pressed, not held, so one key press toggles help once instead of flickering every
            // frame.
            if (InputManager.IsKeyPressed(Keys.H))
            {
                displayHelp = !displayHelp;
            }

            // down arrow to zoom in camera
            if (InputManager.IsKeyDown(Keys.Down) && !InputManager.IsKeyDown(Keys.Up))
            {
                // The upper bound of 60 and the lower bound of 1 keep the camera from passing
                // through the origin or drifting out of view. The position is rewritten only when
                // zoom actually changes.
                if (zoom < 60)
                {
                    zoom++;
                    camera.Transform.LocalPosition = Vector3.Backward * zoom;
                }
            }
            // up arrow to zoom out camera
            else if (InputManager.IsKeyDown(Keys.Up) && !InputManager.IsKeyDown(Keys.Down))
            {
                if (zoom > 1)
                {
                    zoom--;
                    camera.Transform.LocalPosition = Vector3.Backward * zoom;
                }
            }

            // Right and Left change the top-down camera's height the same way, with the same 1..60
            // range and the same rule that both keys together do nothing.
            if (InputManager.IsKeyDown(Keys.Right) && !InputManager.IsKeyDown(Keys.Left))
            {
                if (zoom2 < 60)
                {
                    zoom2++;
                    // do the top down one
                    topDownCamera.Transform.LocalPosition = Vector3.Up * zoom2;
                }
            }
            else if (InputManager.IsKeyDown(Keys.Left) && !InputManager.IsKeyDown(Keys.Right))
            {
                if (zoom2 > 1)
                {
                    zoom2--;
                    // do the top down one
                    topDownCamera.Transform.LocalPosition = Vector3.Up * zoom2;
                }
            }

            // A single left click while hovering a set clears the whole set, not just the sphere
            // under the cursor. The ten checks are independent, so one click can clear several
            // sets at once.
            if (InputManager.IsMousePressed(0) && mouseOver)
            {
                RemoveSphere();
            }

            if (InputManager.IsMousePressed(0) && mouseOver2)
            {
                RemoveSphere2();
            }

            if (InputManager.IsMousePressed(0) && mouseOver3)
            {
                RemoveSphere3();
            }

            if (InputManager.IsMousePressed(0) && mouseOver4)
            {
                RemoveSphere4();
            }

            if (InputManager.IsMousePressed(0) && mouseOver5)
            {
                RemoveSphere5();
            }

            if (InputManager.IsMousePressed(0) && mouseOver6)
            {
                RemoveSphere6();
            }

            if (InputManager.IsMousePressed(0) && mouseOver7)
            {
                RemoveSphere7();
            }

            if (InputManager.IsMousePressed(0) && mouseOver8)
            {
                RemoveSphere8();
            }

            if (InputManager.IsMousePressed(0) && mouseOver9)
            {
                RemoveSphere9();
            }

            if (InputManager.IsMousePressed(0) && mouseOver10)
            {
                RemoveSphere10();
            }

            // Each set's update runs after the click checks, so a set cleared this frame is
            // skipped, since its lists are empty.
            SphereUpdate(gameTime);
            Sphere2Update(gameTime);
            Sphere3Update(gameTime);
            Sphere4Update(gameTime);
            Sphere5Update(gameTime);
            Sphere6Update(gameTime);
            Sphere7Update(gameTime);
            Sphere8Update(gameTime);
            Sphere9Update(gameTime);
            Sphere10Update(gameTime);

            // subtract from the timer every update until the game is won
            if (!checkForWin())
                timer--;

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            // SpriteBatch.Begin changes the device's depth state, so it is reset here at the start
            // of every frame before the 3D passes. Without this, spheres from later sets would
            // draw over nearer ones in the next frame.
            GraphicsDevice.DepthStencilState = new DepthStencilState();

            SphereDraw();
            Sphere2Draw();
            Sphere3Draw();
            Sphere4Draw();
            Sphere5Draw();
            Sphere6Draw();
            Sphere7Draw();
            Sphere8Draw();
            Sphere9Draw();
            Sphere10Draw();

            // Text is drawn after all 3D passes so it always appears on top of the spheres.
            spriteBatch.Begin();

            // Decides which screen is shown: the timer and help while playing, the win message, or
            // the loss message.
            if (timer > 0)
            {
                if (!checkForWin())
                {
                    // draw the timer
                    spriteBatch.DrawString(font, "Time: " + timer, Vector2.UnitY * 500 + Vector2.UnitX * 20.0f, Color.Black);

                    if (!displayHelp)
                    {
                        spriteBatch.DrawString(font, "Press 'H' for Help", Vector2.UnitY * 20 + Vector2.UnitX * 20.0f, Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(font, "INSTRUCTIONS", Vector2.UnitY * 20 + Vector2.UnitX * 20.0f, Color.Black);

                        // instructions: the object of the game is to find the set of spheres that have the same color but the one sphere is hidden
                        spriteBatch.DrawString(font, "Find the special sphere in each colored set and", Vector2.UnitY * 40 + Vector2.UnitX * 20.0f, Color.Black);
                        spriteBatch.DrawString(font, "click it to destroy that set before the time is up.", Vector2.UnitY * 60 + Vector2.UnitX * 20.0f, Color.Black);
                        // hover mouse over the set and the other spheres in the set will turn the color of the one sphere
                        spriteBatch.DrawString(font, "The special sphere will change the color", Vector2.UnitY * 80 + Vector2.UnitX * 20.0f, Color.Black);
                        spriteBatch.DrawString(font, "of the set when the mouse hovers over it.", Vector2.UnitY * 100 + Vector2.UnitX * 20.0f, Color.Black);

                        spriteBatch.DrawString(font, "CONTROLS", Vector2.UnitY * 140 + Vector2.UnitX * 20.0f, Color.Black);
                        spriteBatch.DrawString(font, "Up/Down Arrow Keys: zoom the left camera in/out", Vector2.UnitY * 160 + Vector2.UnitX * 20.0f, Color.Black);
                        spriteBatch.DrawString(font, "Left/Right Arrow Keys: zoom the right camera in/out", Vector2.UnitY * 180 + Vector2.UnitX * 20.0f, Color.Black);
                        spriteBatch.DrawString(font, "Mouse: left click on special sphere to destroy set", Vector2.UnitY * 200 + Vector2.UnitX * 20.0f, Color.Black);
                        spriteBatch.DrawString(font, "Press 'H' to exit this menu", Vector2.UnitY * 240 + Vector2.UnitX * 20.0f, Color.Black);
                    }
                }
                // if the player wins
                else
                {
                    // Extra arguments scale the text 4x and 6x; a rotation of 0 and an origin of
                    // Vector2.Zero keep it anchored at the top-left position given.
                    spriteBatch.DrawString(font, "YOU WON!!", Vector2.UnitY * 100 + Vector2.UnitX * 20.0f, Color.Black, 0, Vector2.Zero, 4.0f, SpriteEffects.None, 1.0f);
                    spriteBatch.DrawString(font, "Yay :P", Vector2.UnitY * 200 + Vector2.UnitX * 20.0f, Color.Black, 0, Vector2.Zero, 6.0f, SpriteEffects.None, 1.0f);
                }
            }
            else
            {
                // if the player doesnt win in the time
                RemoveSphere();
                RemoveSphere2();
                RemoveSphere3();
                RemoveSphere4();
                RemoveSphere5();
                RemoveSphere6();
                RemoveSphere7();
                RemoveSphere8();
                RemoveSphere9();
                RemoveSphere10();
                spriteBatch.DrawString(font, "YOU LOSE", Vector2.UnitY * 100 + Vector2.UnitX * 20.0f, Color.Black, 0, Vector2.Zero, 4.0f, SpriteEffects.None, 1.0f);
                spriteBatch.DrawString(font, "Boo :(", Vector2.UnitY * 200 + Vector2.UnitX * 20.0f, Color.Black, 0, Vector2.Zero, 6.0f, SpriteEffects.None, 1.0f);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        #region Sphere Script
        private void AddSphere(int i)
        {
            Transform t = new Transform();
            // Spheres step diagonally by 2 units per index. For i = 3 the position is (6,-6,-6),
            // since Forward is -Z in XNA. For i = 5 it is (10,-10,-10), which lies at the edge of
            // a box of Size 20 if Size is its full width.
            t.Position += Vector3.Right * 2.0f * i + Vector3.Down * 2.0f * i + Vector3.Forward * 2.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            // Adding i tilts later spheres toward the (+,+,+) diagonal. Normalizing keeps only the
            // direction, and the speed is applied on the next line.
            Vector3 delta = new Vector3((float)random.NextDouble() + i, (float)random.NextDouble() + i, (float)random.NextDouble() + i);
            delta.Normalize();
            // Speed is uniform in [5, 10) units per step of whatever Rigidbody uses, independent
            // of direction.
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            // Radius follows the transform's Y scale, so a scaled sphere keeps a matching
            // collider. At the default scale this is 1.
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms.Add(t);
            colliders.Add(c);
            rigidbodies.Add(r);
        }
        #endregion Sphere Script

        #region Sphere2 Script
        private void AddSphere2(int i)
        {
            Transform t = new Transform();
            // Step is (3,2,0) per index; i = 2 starts at (6,4,0). AddSphere4 uses the same
            // pattern, so sets 2 and 4 start at the same points.
            t.Position += Vector3.Right * 3.0f * i + Vector3.Up * 2.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() + i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms2.Add(t);
            colliders2.Add(c);
            rigidbodies2.Add(r);
        }
        #endregion Sphere2 Script

        #region Sphere3 Script
        private void AddSphere3(int i)
        {
            Transform t = new Transform();
            // Step is (-3,-2,+2) per index, because Backward is +Z; i = 2 starts at (-6,-4,4).
            t.Position += Vector3.Left * 3.0f * i + Vector3.Down * 2.0f * i + Vector3.Backward * 2.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() - i, (float)random.NextDouble() + i, (float)random.NextDouble() + i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms3.Add(t);
            colliders3.Add(c);
            rigidbodies3.Add(r);
        }
        #endregion Sphere3 Script

        #region Sphere4 Script
        private void AddSphere4(int i)
        {
            Transform t = new Transform();
            t.Position += Vector3.Right * 3.0f * i + Vector3.Up * 2.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() + i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms4.Add(t);
            colliders4.Add(c);
            rigidbodies4.Add(r);
        }
        #endregion Sphere4 Script

        #region Sphere5 Script
        private void AddSphere5(int i)
        {
            Transform t = new Transform();
            // Step is (3,-2,-3) per index; i = 4 starts at (12,-8,-12).
            t.Position += Vector3.Right * 3.0f * i + Vector3.Down * 2.0f * i + Vector3.Forward * 3.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() - i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms5.Add(t);
            colliders5.Add(c);
            rigidbodies5.Add(r);
        }
        #endregion Sphere5 Script

        #region Sphere6 Script
        private void AddSphere6(int i)
        {
            Transform t = new Transform();
            // The Y offset is random in [0, i), so unlike X and Z the height is not a fixed grid.
            t.Position += Vector3.Left * 3.0f * i + Vector3.Up * (float)random.NextDouble() * i + Vector3.Forward * 3.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() - i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms6.Add(t);
            colliders6.Add(c);
            rigidbodies6.Add(r);
        }
        #endregion Sphere6 Script

        #region Sphere7 Script
        private void AddSphere7(int i)
        {
            Transform t = new Transform();
            t.Position += Vector3.Right * 3.0f * i + Vector3.Down * (float)random.NextDouble() * i + Vector3.Forward * 3.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() - i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms7.Add(t);
            colliders7.Add(c);
            rigidbodies7.Add(r);
        }
        #endregion Sphere7 Script

        #region Sphere8 Script
        private void AddSphere8(int i)
        {
            Transform t = new Transform();
            // The X offset here does not scale with i, so every sphere of this set stays within 3
            // units left of the centre in X.
            t.Position += Vector3.Left * (float)random.NextDouble() * 3.0f + Vector3.Down * 2.0f * i + Vector3.Forward * 3.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() - i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms8.Add(t);
            colliders8.Add(c);
            rigidbodies8.Add(r);
        }
        #endregion Sphere8 Script

        #region Sphere9 Script
        private void AddSphere9(int i)
        {
            Transform t = new Transform();
            // X stays within 3 units left of the centre, Y is random in (-i, 0], and Z steps by -3
            // per index.
            t.Position += Vector3.Left * (float)random.NextDouble() * 3.0f + Vector3.Down * (float)random.NextDouble() * i + Vector3.Forward * 3.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() - i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms9.Add(t);
            colliders9.Add(c);
            rigidbodies9.Add(r);
        }
        #endregion Sphere9 Script

        #region Sphere10 Script
        private void AddSphere10(int i)
        {
            Transform t = new Transform();
            // X stays within 3 units right of the centre, Y is random in (-i, 0], and Z steps by
            // -3 per index.
            t.Position += Vector3.Right * (float)random.NextDouble() * 3.0f + Vector3.Down * (float)random.NextDouble() * i + Vector3.Forward * 3.0f * i;
            Rigidbody r = new Rigidbody();
            r.Transform = t;
            r.Mass = 1.0f;
            Vector3 delta = new Vector3((float)random.NextDouble() - i, (float)random.NextDouble() - i, (float)random.NextDouble() - i);
            delta.Normalize();
            r.Velocity = delta * ((float)random.NextDouble() * 5.0f + 5.0f);
            SphereCollider c = new SphereCollider();
            c.Radius = 1.0f * t.LocalScale.Y;
            c.Transform = t;

            transforms10.Add(t);
            colliders10.Add(c);
            rigidbodies10.Add(r);
        }
        #endregion Sphere10 Script

        #region SpheresUpdate
        private void SphereUpdate(GameTime gameTime)
        {
            // Shared output for Collides; each call overwrites it with that contact's normal.
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies)
                r.Update();

            // Walks spheres by index across the parallel lists; an empty, cleared set skips all
            // physics.
            for (int i = 0; i < transforms.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders[i], ref normal))
                {
                    numberCollisions++;
                    // Reflects only when the sphere moves into the wall, meaning the dot product
                    // with the normal is negative. A sphere already heading back inward is left
                    // alone, so it does not get stuck flipping each frame. Example: velocity
                    // (0,-4,0) against normal (0,1,0) gives a dot of -4, so the impulse is (0,8,0)
                    // and the normal component reverses to +4.
                    if (Vector3.Dot(normal, rigidbodies[i].Velocity) < 0.0f)
                        rigidbodies[i].Impulse += Vector3.Dot(normal, rigidbodies[i].Velocity) * -2.0f * normal;
                }

                // Starting j at i + 1 visits each unordered pair once, so no pair gets its impulse
                // twice per frame.
                for (int j = i + 1; j < transforms.Count; j++)
                {
                    // Only a touching pair exchanges an impulse along its contact normal.
                    if (!colliders[i].Collides(colliders[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies[i].Velocity - rigidbodies[j].Velocity)
                        * -2.0f * normal * rigidbodies[i].Mass * rigidbodies[j].Mass;

                    // The two impulses are equal and opposite (each half of deltaMomentum), so the
                    // pair's total momentum is unchanged.
                    rigidbodies[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            // Both rays start from the same mouse point. Each camera converts it in its own half
            // of the screen, so hovering works in either view.
            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    effect.Parameters["DiffuseColor"].SetValue(Color.PeachPuff.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Blue.ToVector3();
                    mouseOver = true;
                }
                else
                {
                    effect.Parameters["DiffuseColor"].SetValue(Color.Blue.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.PeachPuff.ToVector3();
                    mouseOver = false;
                }
            }

            // float.MaxValue means nothing was hit; any real hit distance replaces it.
            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    // Keeps the smallest hit distance. selectedObject is still overwritten by
                    // every hit, so it ends as the last collider hit, not necessarily the nearest.
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            // Runs only when some sphere of this set is under the cursor within either camera's
            // far plane.
            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion SphereUpdate

        #region Sphere2Update
        /// <summary>
        /// Same steps as SphereUpdate, applied to set 2's lists; the index alignment of
        /// transforms2, colliders2 and rigidbodies2 is required in the same way.
        /// </summary>
        private void Sphere2Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies2)
                r.Update();

            for (int i = 0; i < transforms2.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders2[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies2[i].Velocity) < 0.0f)
                        rigidbodies2[i].Impulse += Vector3.Dot(normal, rigidbodies2[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms2.Count; j++)
                {
                    if (!colliders2[i].Collides(colliders2[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies2[i].Velocity - rigidbodies2[j].Velocity)
                        * -2.0f * normal * rigidbodies2[i].Mass * rigidbodies2[j].Mass;

                    rigidbodies2[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies2[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders2)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver2 = true;
                    effect2.Parameters["DiffuseColor"].SetValue(Color.Green.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.White.ToVector3();
                }
                else
                {
                    mouseOver2 = false;
                    effect2.Parameters["DiffuseColor"].SetValue(Color.White.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Green.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders2)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere2Update

        #region Sphere3Update
        private void Sphere3Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies3)
                r.Update();

            for (int i = 0; i < transforms3.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders3[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies3[i].Velocity) < 0.0f)
                        rigidbodies3[i].Impulse += Vector3.Dot(normal, rigidbodies3[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms3.Count; j++)
                {
                    if (!colliders3[i].Collides(colliders3[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies3[i].Velocity - rigidbodies3[j].Velocity)
                        * -2.0f * normal * rigidbodies3[i].Mass * rigidbodies3[j].Mass;

                    rigidbodies3[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies3[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders3)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver3 = true;
                    effect3.Parameters["DiffuseColor"].SetValue(Color.Black.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Teal.ToVector3();
                }
                else
                {
                    mouseOver3 = false;
                    effect3.Parameters["DiffuseColor"].SetValue(Color.Teal.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Black.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders3)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere3Update

        #region Sphere4Update
        private void Sphere4Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies4)
                r.Update();

            for (int i = 0; i < transforms4.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders4[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies4[i].Velocity) < 0.0f)
                        rigidbodies4[i].Impulse += Vector3.Dot(normal, rigidbodies4[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms4.Count; j++)
                {
                    if (!colliders4[i].Collides(colliders4[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies4[i].Velocity - rigidbodies4[j].Velocity)
                        * -2.0f * normal * rigidbodies4[i].Mass * rigidbodies4[j].Mass;

                    rigidbodies4[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies4[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders4)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver4 = true;
                    effect4.Parameters["DiffuseColor"].SetValue(Color.Pink.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Brown.ToVector3();
                }
                else
                {
                    mouseOver4 = false;
                    effect4.Parameters["DiffuseColor"].SetValue(Color.Brown.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Pink.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders4)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere4Update

        #region Sphere5Update
        private void Sphere5Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies5)
                r.Update();

            for (int i = 0; i < transforms5.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders5[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies5[i].Velocity) < 0.0f)
                        rigidbodies5[i].Impulse += Vector3.Dot(normal, rigidbodies5[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms5.Count; j++)
                {
                    if (!colliders5[i].Collides(colliders5[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies5[i].Velocity - rigidbodies5[j].Velocity)
                        * -2.0f * normal * rigidbodies5[i].Mass * rigidbodies5[j].Mass;

                    rigidbodies5[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies5[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders5)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver5 = true;
                    effect5.Parameters["DiffuseColor"].SetValue(Color.Gray.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Purple.ToVector3();
                }
                else
                {
                    mouseOver5 = false;
                    effect5.Parameters["DiffuseColor"].SetValue(Color.Purple.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Gray.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders5)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere5Update

        #region Sphere6Update
        private void Sphere6Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies6)
                r.Update();

            for (int i = 0; i < transforms6.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders6[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies6[i].Velocity) < 0.0f)
                        rigidbodies6[i].Impulse += Vector3.Dot(normal, rigidbodies6[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms6.Count; j++)
                {
                    if (!colliders6[i].Collides(colliders6[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies6[i].Velocity - rigidbodies6[j].Velocity)
                        * -2.0f * normal * rigidbodies6[i].Mass * rigidbodies6[j].Mass;

                    rigidbodies6[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies6[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders6)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver6 = true;
                    effect6.Parameters["DiffuseColor"].SetValue(Color.Salmon.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.LightGreen.ToVector3();
                }
                else
                {
                    mouseOver6 = false;
                    effect6.Parameters["DiffuseColor"].SetValue(Color.LightGreen.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Salmon.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders6)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere6Update

        #region Sphere7Update
        private void Sphere7Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies7)
                r.Update();

            for (int i = 0; i < transforms7.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders7[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies7[i].Velocity) < 0.0f)
                        rigidbodies7[i].Impulse += Vector3.Dot(normal, rigidbodies7[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms7.Count; j++)
                {
                    if (!colliders7[i].Collides(colliders7[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies7[i].Velocity - rigidbodies7[j].Velocity)
                        * -2.0f * normal * rigidbodies7[i].Mass * rigidbodies7[j].Mass;

                    rigidbodies7[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies7[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders7)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver7 = true;
                    effect7.Parameters["DiffuseColor"].SetValue(Color.Navy.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Maroon.ToVector3();
                }
                else
                {
                    mouseOver7 = false;
                    effect7.Parameters["DiffuseColor"].SetValue(Color.Maroon.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Navy.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders7)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere7Update

        #region Sphere8Update
        private void Sphere8Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies8)
                r.Update();

            for (int i = 0; i < transforms8.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders8[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies8[i].Velocity) < 0.0f)
                        rigidbodies8[i].Impulse += Vector3.Dot(normal, rigidbodies8[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms8.Count; j++)
                {
                    if (!colliders8[i].Collides(colliders8[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies8[i].Velocity - rigidbodies8[j].Velocity)
                        * -2.0f * normal * rigidbodies8[i].Mass * rigidbodies8[j].Mass;

                    rigidbodies8[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies8[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders8)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver8 = true;
                    effect8.Parameters["DiffuseColor"].SetValue(Color.Gold.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Red.ToVector3();
                }
                else
                {
                    mouseOver8 = false;
                    effect8.Parameters["DiffuseColor"].SetValue(Color.Red.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Gold.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders8)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere8Update

        #region Sphere9Update
        private void Sphere9Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies9)
                r.Update();

            for (int i = 0; i < transforms9.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders9[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies9[i].Velocity) < 0.0f)
                        rigidbodies9[i].Impulse += Vector3.Dot(normal, rigidbodies9[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms9.Count; j++)
                {
                    if (!colliders9[i].Collides(colliders9[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies9[i].Velocity - rigidbodies9[j].Velocity)
                        * -2.0f * normal * rigidbodies9[i].Mass * rigidbodies9[j].Mass;

                    rigidbodies9[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies9[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders9)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver9 = true;
                    effect9.Parameters["DiffuseColor"].SetValue(Color.DarkGray.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.LimeGreen.ToVector3();
                }
                else
                {
                    mouseOver9 = false;
                    effect9.Parameters["DiffuseColor"].SetValue(Color.LimeGreen.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.DarkGray.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders9)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere9Update

        #region Sphere10Update
        private void Sphere10Update(GameTime gameTime)
        {
            Vector3 normal = new Vector3();

            // update rigidbodies
            foreach (Rigidbody r in rigidbodies10)
                r.Update();

            for (int i = 0; i < transforms10.Count; i++)
            {
                // test for collisions
                if (boxCollider.Collides(colliders10[i], ref normal))
                {
                    numberCollisions++;
                    if (Vector3.Dot(normal, rigidbodies10[i].Velocity) < 0.0f)
                        rigidbodies10[i].Impulse += Vector3.Dot(normal, rigidbodies10[i].Velocity) * -2.0f * normal;
                }

                for (int j = i + 1; j < transforms10.Count; j++)
                {
                    if (!colliders10[i].Collides(colliders10[j], ref normal))
                        continue;
                    numberCollisions++;

                    Vector3 deltaMomentum = Vector3.Dot(normal, rigidbodies10[i].Velocity - rigidbodies10[j].Velocity)
                        * -2.0f * normal * rigidbodies10[i].Mass * rigidbodies10[j].Mass;

                    rigidbodies10[i].Impulse += deltaMomentum / 2.0f;
                    rigidbodies10[j].Impulse += -deltaMomentum / 2.0f;
                }
            }

            Ray ray = camera.ScreenPointToWorldRay(InputManager.GetMousePosition());
            Ray ray2 = topDownCamera.ScreenPointToWorldRay(InputManager.GetMousePosition());

            // checks when the mouse is over the sphere
            foreach (Collider c in colliders10)
            {
                if (c.Intersects(ray) != null || c.Intersects(ray2) != null)
                {
                    mouseOver10 = true;
                    effect10.Parameters["DiffuseColor"].SetValue(Color.DarkOrange.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.Yellow.ToVector3();
                }
                else
                {
                    mouseOver10 = false;
                    effect10.Parameters["DiffuseColor"].SetValue(Color.Yellow.ToVector3());
                    (model.Meshes[0].Effects[0] as BasicEffect).DiffuseColor = Color.DarkOrange.ToVector3();
                }
            }

            float selectionDistance = float.MaxValue;
            Collider selectedObject = null;

            foreach (Collider c in colliders10)
            {
                // Check each type of ray, in case any intersect
                float? distance = c.Intersects(ray);
                if (!distance.HasValue)
                    distance = c.Intersects(ray2);

                if (distance.HasValue)
                {
                    if (distance.Value < selectionDistance)
                        selectionDistance = distance.Value;

                    selectedObject = c;
                }
            }

            if ((selectedObject != null && selectionDistance < camera.FarPlane) || (selectedObject != null && selectionDistance < topDownCamera.FarPlane))
            {
                CPI311.GameEngine.Time.Update(gameTime);
                CPI311.GameEngine.InputManager.Update();
            }
        }
        #endregion Sphere10Update

        #region SpheresDraw
        private void SphereDraw()
        {
            foreach (Camera camera in cameras)
            {
                // The viewport is set before drawing so each camera renders only into its own half
                // of the screen. The same set is drawn once per camera.
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                // Technique index 1 must exist in every SimpleShading effect; an effect with a
                // single technique throws here.
                effect.CurrentTechnique = effect.Techniques[1];
                effect.Parameters["View"].SetValue(view);
                effect.Parameters["Projection"].SetValue(projection);
                // The shader's light position is fixed here; the light fields created in
                // LoadContent are not passed to it.
                effect.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                // The camera position is passed per camera so the specular highlight matches each
                // view.
                effect.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect.Parameters["Shininess"].SetValue(20.0f);
                effect.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                // Blue-only specular color; with Shininess 20 the highlights are small and tinted
                // blue.
                effect.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms)
                {
                    // World must be set before pass.Apply, because Apply uploads the current
                    // parameter values to the device.
                    effect.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect.CurrentTechnique.Passes)
                    {
                        // Applying every pass per sphere supports multi-pass techniques; a
                        // single-pass technique draws each sphere once.
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                // The mesh buffers are drawn by hand rather than with
                                // ModelMesh.Draw, so the custom effect is used instead of the
                                // model's built-in BasicEffect.
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                // VertexOffset, StartIndex and PrimitiveCount come from each mesh
                                // part, so the call stays correct if the sphere model has several
                                // parts.
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion SpheresDraw

        #region Sphere2Draw
        /// <summary>
        /// Same steps as SphereDraw with effect2 and transforms2; the viewport is again set per
        /// camera before drawing.
        /// </summary>
        private void Sphere2Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect2.CurrentTechnique = effect2.Techniques[1];
                effect2.Parameters["View"].SetValue(view);
                effect2.Parameters["Projection"].SetValue(projection);
                effect2.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect2.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect2.Parameters["Shininess"].SetValue(20.0f);
                effect2.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect2.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect2.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms2)
                {
                    effect2.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect2.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere2Draw

        #region Sphere3Draw
        private void Sphere3Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect3.CurrentTechnique = effect3.Techniques[1];
                effect3.Parameters["View"].SetValue(view);
                effect3.Parameters["Projection"].SetValue(projection);
                effect3.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect3.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect3.Parameters["Shininess"].SetValue(20.0f);
                effect3.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect3.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect3.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms3)
                {
                    effect3.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect3.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere3Draw

        #region Sphere4Draw
        private void Sphere4Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect4.CurrentTechnique = effect4.Techniques[1];
                effect4.Parameters["View"].SetValue(view);
                effect4.Parameters["Projection"].SetValue(projection);
                effect4.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect4.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect4.Parameters["Shininess"].SetValue(20.0f);
                effect4.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect4.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect4.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms4)
                {
                    effect4.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect4.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere4Draw

        #region Sphere5Draw
        private void Sphere5Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect5.CurrentTechnique = effect5.Techniques[1];
                effect5.Parameters["View"].SetValue(view);
                effect5.Parameters["Projection"].SetValue(projection);
                effect5.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect5.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect5.Parameters["Shininess"].SetValue(20.0f);
                effect5.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect5.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect5.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms5)
                {
                    effect5.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect5.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere5Draw

        #region Sphere6Draw
        private void Sphere6Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect6.CurrentTechnique = effect6.Techniques[1];
                effect6.Parameters["View"].SetValue(view);
                effect6.Parameters["Projection"].SetValue(projection);
                effect6.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect6.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect6.Parameters["Shininess"].SetValue(20.0f);
                effect6.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect6.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect6.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms6)
                {
                    effect6.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect6.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere6Draw

        #region Sphere7Draw
        private void Sphere7Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect7.CurrentTechnique = effect7.Techniques[1];
                effect7.Parameters["View"].SetValue(view);
                effect7.Parameters["Projection"].SetValue(projection);
                effect7.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect7.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect7.Parameters["Shininess"].SetValue(20.0f);
                effect7.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect7.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect7.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms7)
                {
                    effect7.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect7.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere7Draw

        #region Sphere8Draw
        private void Sphere8Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect8.CurrentTechnique = effect8.Techniques[1];
                effect8.Parameters["View"].SetValue(view);
                effect8.Parameters["Projection"].SetValue(projection);
                effect8.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect8.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect8.Parameters["Shininess"].SetValue(20.0f);
                effect8.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect8.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect8.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms8)
                {
                    effect8.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect8.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere8Draw

        #region Sphere9Draw
        private void Sphere9Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect9.CurrentTechnique = effect9.Techniques[1];
                effect9.Parameters["View"].SetValue(view);
                effect9.Parameters["Projection"].SetValue(projection);
                effect9.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect9.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect9.Parameters["Shininess"].SetValue(20.0f);
                effect9.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect9.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect9.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms9)
                {
                    effect9.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect9.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere9Draw

        #region Sphere10Draw
        private void Sphere10Draw()
        {
            foreach (Camera camera in cameras)
            {
                GraphicsDevice.Viewport = camera.Viewport;

                Matrix view = camera.View;
                Matrix projection = camera.Projection;

                effect10.CurrentTechnique = effect10.Techniques[1];
                effect10.Parameters["View"].SetValue(view);
                effect10.Parameters["Projection"].SetValue(projection);
                effect10.Parameters["LightPosition"].SetValue(Vector3.Backward * 10.0f + Vector3.Right * 5.0f);
                effect10.Parameters["CameraPosition"].SetValue(camera.Transform.Position);

                #region Effect_Lighting_Parameters
                effect10.Parameters["Shininess"].SetValue(20.0f);
                effect10.Parameters["AmbientColor"].SetValue(new Vector3(0.2f, 0.2f, 0.2f));
                effect10.Parameters["SpecularColor"].SetValue(new Vector3(0.0f, 0.0f, 0.5f));
                #endregion Effect_Lighting_Parameters

                #region Challenge_2
                effect10.Parameters["DiffuseTexture"].SetValue(texture);
                #endregion Challenge_2

                foreach (Transform t in transforms10)
                {
                    effect10.Parameters["World"].SetValue(t.World);

                    foreach (EffectPass pass in effect10.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        #region Draw_Call
                        foreach (ModelMesh mesh in model.Meshes)
                        {
                            foreach (ModelMeshPart part in mesh.MeshParts)
                            {
                                GraphicsDevice.SetVertexBuffer(part.VertexBuffer);
                                GraphicsDevice.Indices = part.IndexBuffer;
                                GraphicsDevice.DrawIndexedPrimitives(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList,
                                                            part.VertexOffset, 0, part.NumVertices, part.StartIndex, part.PrimitiveCount);
                            }
                        }
                        #endregion Draw_Call
                    }
                }
            }
        }
        #endregion Sphere10Draw

        #region Win/Remove
        /// <summary>
        /// True only when all ten sets are cleared while time remains.
        /// </summary>
        private bool checkForWin()
        {
            // The timer test keeps a win impossible once time has run out. The lose branch in Draw
            // sets every clear flag through RemoveSphere*, and without this test that would count
            // as a win.
            if (sphereClear && sphere2Clear && sphere3Clear && sphere4Clear && sphere5Clear && sphere6Clear && sphere7Clear && sphere8Clear && sphere9Clear && sphere10Clear
                && timer > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// Clears all three lists together so the index alignment between transforms, colliders and
        /// rigidbodies survives. The physics loop indexes colliders[i] and rigidbodies[i] by
        /// transforms.Count. Calling this again on an empty set changes nothing but the
        /// already-true flag.
        /// </summary>
        private void RemoveSphere()
        {
            transforms.Clear();
            colliders.Clear();
            rigidbodies.Clear();
            sphereClear = true;
        }

        private void RemoveSphere2()
        {
            transforms2.Clear();
            colliders2.Clear();
            rigidbodies2.Clear();
            sphere2Clear = true;
        }

        private void RemoveSphere3()
        {
            transforms3.Clear();
            colliders3.Clear();
            rigidbodies3.Clear();
            sphere3Clear = true;
        }

        private void RemoveSphere4()
        {
            transforms4.Clear();
            colliders4.Clear();
            rigidbodies4.Clear();
            sphere4Clear = true;
        }

        private void RemoveSphere5()
        {
            transforms5.Clear();
            colliders5.Clear();
            rigidbodies5.Clear();
            sphere5Clear = true;
        }

        private void RemoveSphere6()
        {
            transforms6.Clear();
            colliders6.Clear();
            rigidbodies6.Clear();
            sphere6Clear = true;
        }

        private void RemoveSphere7()
        {
            transforms7.Clear();
            colliders7.Clear();
            rigidbodies7.Clear();
            sphere7Clear = true;
        }

        private void RemoveSphere8()
        {
            transforms8.Clear();
            colliders8.Clear();
            rigidbodies8.Clear();
            sphere8Clear = true;
        }

        private void RemoveSphere9()
        {
            transforms9.Clear();
            colliders9.Clear();
            rigidbodies9.Clear();
            sphere9Clear = true;
        }

        private void RemoveSphere10()
        {
            transforms10.Clear();
            colliders10.Clear();
            rigidbodies10.Clear();
            sphere10Clear = true;
        }
        #endregion Win/Remove
    }
}
