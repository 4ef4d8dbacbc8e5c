// Stand-in for the XNACS1Lib course library (not served by any registry), written from the
// shooter's calls in src/ only. XNACS1Base is the MonoGame Game that owns the world
// (0,0)-(100,56.25) with y up, calls InitializeWorld once and UpdateWorld every frame, moves and
// draws the primitives, and plays sounds. Art and sounds are looked up by name, case-insensitively,
// under Content/; a name with no file is drawn as the plain shape, or plays nothing.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace XNACS1Lib
{
    public class XNACS1Base : Game
    {
        /// <summary>The code counts 41 frames to a second, so the game runs 40 updates a second.</summary>
        const int UpdatesPerSecond = 40;

        public static XNACS1World World { get; private set; } = new XNACS1World();
        public static XNACS1GamePad GamePad { get; private set; } = new XNACS1GamePad();

        static Random random = new Random();
        static Dictionary<string, string> contentFiles;
        static Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();
        static Dictionary<string, SoundEffect> sounds = new Dictionary<string, SoundEffect>();
        static SoundEffectInstance backgroundAudio;

        internal static SpriteBatch Batch;
        internal static Texture2D Pixel, Disc;
        static SpriteFont font;
        static float pixelsPerUnit;

        GraphicsDeviceManager graphics;

        public XNACS1Base()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
            IsFixedTimeStep = true;
            TargetElapsedTime = TimeSpan.FromSeconds(1.0 / UpdatesPerSecond);
            World = new XNACS1World();
            GamePad = new XNACS1GamePad();
        }

        protected virtual void InitializeWorld() { }
        protected virtual void UpdateWorld() { }

        protected override void LoadContent()
        {
            Batch = new SpriteBatch(GraphicsDevice);
            // Textures belong to a graphics device: those of an earlier game are not used again.
            textures.Clear();
            Pixel = new Texture2D(GraphicsDevice, 1, 1);
            Pixel.SetData(new[] { Color.White });
            const int size = 64;
            Color[] disc = new Color[size * size];
            for (int y = 0; y < size; y++)
                for (int x = 0; x < size; x++)
                    disc[y * size + x] = new Vector2(x + 0.5f - size / 2f, y + 0.5f - size / 2f).Length() <= size / 2f ? Color.White : Color.Transparent;
            Disc = new Texture2D(GraphicsDevice, size, size);
            Disc.SetData(disc);
            font = Content.Load<SpriteFont>("Font");
            InitializeWorld();
        }

        protected override void Update(GameTime gameTime)
        {
            GamePad.Sample();
            UpdateWorld();
            if (!World.Paused)
                World.Step();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            Viewport view = GraphicsDevice.Viewport;
            pixelsPerUnit = view.Width / World.WorldDimension.X;
            GraphicsDevice.Clear(World.BackgroundColor);
            Batch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            Texture2D background = LoadTexture(World.BackgroundTexture);
            if (background != null)
                Batch.Draw(background, new Rectangle(0, 0, view.Width, view.Height), Color.White);
            World.Draw();
            Batch.End();
            base.Draw(gameTime);
        }

        protected override void OnExiting(object sender, ExitingEventArgs args)
        {
            backgroundAudio?.Stop();
            base.OnExiting(sender, args);
        }

        /// <summary>World point to screen pixels; y grows upwards in the world, downwards on screen.</summary>
        internal static Vector2 ToScreen(Vector2 world)
        {
            return new Vector2((world.X - World.WorldMin.X) * pixelsPerUnit, (World.WorldMax.Y - world.Y) * pixelsPerUnit);
        }

        internal static float ToPixels(float units)
        {
            return units * pixelsPerUnit;
        }

        /// <summary>Draws a texture stretched to width x height world units, turned counter-clockwise by degrees.</summary>
        internal static void DrawStretched(Texture2D texture, Vector2 center, float width, float height, float degrees, Color tint)
        {
            Batch.Draw(texture, ToScreen(center), null, tint, -MathHelper.ToRadians(degrees),
                new Vector2(texture.Width / 2f, texture.Height / 2f),
                new Vector2(ToPixels(width) / texture.Width, ToPixels(height) / texture.Height), SpriteEffects.None, 0);
        }

        internal static void DrawLabel(string label, Vector2 center, Color color)
        {
            if (string.IsNullOrEmpty(label) || font == null)
                return;
            // The font is made for a 720-line window; text scales with the window.
            float scale = ToPixels(World.WorldDimension.Y) / 720f;
            Vector2 size = font.MeasureString(label) * scale;
            Batch.DrawString(font, label, ToScreen(center) - size / 2, color, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }

        /// <summary>Finds Content/name.* whatever the case of the name; null when there is no such file.</summary>
        static string FindContent(string name, params string[] extensions)
        {
            if (contentFiles == null)
            {
                contentFiles = new Dictionary<string, string>();
                string root = Path.Combine(AppContext.BaseDirectory, "Content");
                if (Directory.Exists(root))
                    foreach (string file in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
                    {
                        string relative = Path.GetRelativePath(root, file).Replace('\\', '/');
                        contentFiles[relative.ToLowerInvariant()] = file;
                    }
            }
            foreach (string extension in extensions)
                if (contentFiles.TryGetValue((name.Replace('\\', '/') + extension).ToLowerInvariant(), out string path))
                    return path;
            return null;
        }

        internal static Texture2D LoadTexture(string name)
        {
            if (string.IsNullOrEmpty(name) || Batch == null)
                return null;
            if (!textures.TryGetValue(name, out Texture2D texture))
            {
                string file = FindContent(name, ".png", ".jpg", ".bmp");
                if (file != null)
                    using (FileStream stream = File.OpenRead(file))
                        texture = Texture2D.FromStream(Batch.GraphicsDevice, stream);
                textures[name] = texture;
            }
            return texture;
        }

        static SoundEffect LoadSound(string name)
        {
            if (!sounds.TryGetValue(name, out SoundEffect sound))
            {
                string file = FindContent(name, ".wav");
                try
                {
                    if (file != null)
                        using (FileStream stream = File.OpenRead(file))
                            sound = SoundEffect.FromStream(stream);
                }
                catch (Exception e) when (e is NoAudioHardwareException || e is InvalidOperationException || e is DllNotFoundException)
                {
                    // No audio device (a headless machine): the game goes on silent.
                }
                sounds[name] = sound;
            }
            return sound;
        }

        /// <summary>Plays a one-shot sound; the same sound may play several times at once.</summary>
        public static void PlayACue(string cueName)
        {
            LoadSound(cueName)?.Play();
        }

        /// <summary>Loops the named sound in place of the current one; null stops the music.</summary>
        public static void PlayBackgroundAudio(string name, float volume)
        {
            backgroundAudio?.Stop();
            backgroundAudio = null;
            SoundEffect sound = name == null ? null : LoadSound(name);
            if (sound == null)
                return;
            backgroundAudio = sound.CreateInstance();
            backgroundAudio.IsLooped = true;
            backgroundAudio.Volume = volume;
            backgroundAudio.Play();
        }

        /// <summary>Uniform in [0, 1).</summary>
        public static float RandomFloat()
        {
            return (float)random.NextDouble();
        }

        /// <summary>Uniform in [min, max).</summary>
        public static float RandomFloat(float min, float max)
        {
            return min + (max - min) * (float)random.NextDouble();
        }

        /// <summary>Uniform integer in [min, max): max itself is never returned.</summary>
        public static int RandomInt(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
