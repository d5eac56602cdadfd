// Stand-in for the host of XNA 3.1 (Microsoft.Xna.Framework.Game and its components): it makes the
// graphics device, initializes the game and runs Update and Draw at 60 frames a second until
// Exit(). Tick() runs one frame, so a test can drive the game as Program does.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
        public TimeSpan ElapsedGameTime { get; internal set; }
        public TimeSpan TotalGameTime { get; internal set; }
        public TimeSpan ElapsedRealTime { get; internal set; }

        public GameTime() { }

        /// <summary>
        /// totalRealTime is dropped here, while XNA keeps it as TotalRealTime.
        /// </summary>
        public GameTime(TimeSpan totalRealTime, TimeSpan elapsedRealTime, TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            ElapsedRealTime = elapsedRealTime;
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
        }
    }

    public class GameServiceContainer : IServiceProvider
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        /// <summary>
        /// A second service of the same type replaces the first here, whereas XNA throws an
        /// ArgumentException for a type already added.
        /// </summary>
        public void AddService(Type type, object provider) { services[type] = provider; }

        public object GetService(Type type)
        {
            object provider;
            return services.TryGetValue(type, out provider) ? provider : null;
        }
    }

    public class GameComponent
    {
        public Game Game { get; private set; }

        public GameComponent(Game game) { Game = game; }

        public virtual void Initialize() { }
        public virtual void Update(GameTime gameTime) { }
    }

    public class DrawableGameComponent : GameComponent
    {
        public DrawableGameComponent(Game game) : base(game) { }

        /// <summary>
        /// Loads the content once the graphics device is there.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            if (Game.GraphicsDevice != null)
                LoadContent();
        }

        protected virtual void LoadContent() { }
        protected virtual void UnloadContent() { }
        public virtual void Draw(GameTime gameTime) { }
    }

    public class GameComponentCollection : Collection<GameComponent> { }

    public class Game : IDisposable
    {
        /// <summary>
        /// One frame at 60 frames a second.
        /// </summary>
        private static readonly TimeSpan FrameTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        private readonly GameTime gameTime = new GameTime();
        private bool started;
        private bool exitRequested;

        internal GraphicsDeviceManager graphicsDeviceManager;

        public GameComponentCollection Components { get; private set; }
        public GameServiceContainer Services { get; private set; }
        /// <summary>
        /// Always true here; in XNA it is false while the game window lacks the focus.
        /// </summary>
        public bool IsActive { get { return true; } }
        public bool IsMouseVisible { get; set; }

        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsDeviceManager == null ? null : graphicsDeviceManager.GraphicsDevice; }
        }

        /// <summary>
        /// Raised by Exit.
        /// </summary>
        public event EventHandler Exiting;

        public Game()
        {
            Components = new GameComponentCollection();
            Services = new GameServiceContainer();
        }

        /// <summary>
        /// Plays the game from the terminal: lines from standard input drive the pad, and what the
        /// frames draw is printed.
        /// </summary>
        public void Run()
        {
            Terminal.ReadStandardInput();
            Stopwatch clock = Stopwatch.StartNew();
            long frames = 0;
            while (!exitRequested)
            {
                Tick();
                frames++;
                TimeSpan ahead = TimeSpan.FromTicks(FrameTime.Ticks * frames) - clock.Elapsed;
                if (ahead > TimeSpan.Zero)
                    Thread.Sleep(ahead);
            }
        }

        /// <summary>
        /// Runs one frame; the first call makes the device and initializes the game.
        /// </summary>
        public void Tick()
        {
            if (!started)
            {
                started = true;
                Terminal.Restart();
                if (graphicsDeviceManager != null)
                    graphicsDeviceManager.CreateDevice();
                Initialize();
            }

            // Game time and real time both advance by exactly one 1/60 s frame per Tick, however
            // long the frame really took, whereas XNA measures the real time.
            gameTime.ElapsedGameTime = FrameTime;
            gameTime.ElapsedRealTime = FrameTime;
            gameTime.TotalGameTime += FrameTime;
            Terminal.NextFrame(FrameTime);

            Update(gameTime);
            if (GraphicsDevice != null)
                GraphicsDevice.BeginFrame();
            Draw(gameTime);
            if (GraphicsDevice != null)
                GraphicsDevice.Present(gameTime.TotalGameTime);
        }

        public void Exit()
        {
            exitRequested = true;
            if (Exiting != null)
                Exiting(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing here; XNA resets the elapsed time so that a long pause doesn't cause
        /// catch-up frames.
        /// </summary>
        public void ResetElapsedTime() { }

        protected virtual void Initialize()
        {
            foreach (GameComponent component in Components)
                component.Initialize();
            LoadContent();
        }

        protected virtual void LoadContent() { }
        /// <summary>
        /// Nothing here ever calls UnloadContent on the game or its components, unlike XNA, which
        /// calls it when the device goes away.
        /// </summary>
        protected virtual void UnloadContent() { }

        protected virtual void Update(GameTime gameTime)
        {
            // Components run in the order they were added, with none of the UpdateOrder,
            // DrawOrder, Enabled or Visible that XNA honours.
            foreach (GameComponent component in Components)
                component.Update(gameTime);
        }

        protected virtual void Draw(GameTime gameTime)
        {
            foreach (GameComponent component in Components)
            {
                DrawableGameComponent drawable = component as DrawableGameComponent;
                if (drawable != null)
                    drawable.Draw(gameTime);
            }
        }

        public void Dispose() { }
    }

    public class GraphicsDeviceInformation
    {
        public PresentationParameters PresentationParameters { get; set; }
    }

    public class PreparingDeviceSettingsEventArgs : EventArgs
    {
        public GraphicsDeviceInformation GraphicsDeviceInformation { get; private set; }

        public PreparingDeviceSettingsEventArgs(GraphicsDeviceInformation information)
        {
            GraphicsDeviceInformation = information;
        }
    }

    public class GraphicsDeviceManager : IGraphicsDeviceService
    {
        public GraphicsDevice GraphicsDevice { get; private set; }
        public ShaderProfile MinimumPixelShaderProfile { get; set; }
        public ShaderProfile MinimumVertexShaderProfile { get; set; }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public DepthFormat PreferredDepthStencilFormat { get; set; }

        public event EventHandler<PreparingDeviceSettingsEventArgs> PreparingDeviceSettings;

        public GraphicsDeviceManager(Game game)
        {
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
            game.graphicsDeviceManager = this;
            game.Services.AddService(typeof(IGraphicsDeviceService), this);
        }

        internal void CreateDevice()
        {
            GraphicsDeviceInformation information = new GraphicsDeviceInformation();
            information.PresentationParameters = new PresentationParameters();
            information.PresentationParameters.BackBufferWidth = PreferredBackBufferWidth;
            information.PresentationParameters.BackBufferHeight = PreferredBackBufferHeight;
            // The shader profiles and depth format set on the manager are never checked or used
            // here; XNA refuses a device that can't meet the minimum profiles.
            if (PreparingDeviceSettings != null)
                PreparingDeviceSettings(this, new PreparingDeviceSettingsEventArgs(information));
            GraphicsDevice = new GraphicsDevice(information.PresentationParameters);
        }
    }
}
