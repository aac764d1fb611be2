// Stand-in for XNA Game Studio 3.1: the game loop, components and graphics device manager.
// Run reads standard input one line at a time, runs that line's frames (Update, then Draw, at a
// fixed 1/60 s) and prints what the last Draw left on the back buffer.
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
        public TimeSpan ElapsedGameTime { get; internal set; }
        public TimeSpan TotalGameTime { get; internal set; }
    }

    public class GameWindow
    {
        public string Title { get; set; }
    }

    public class GameComponentCollection : Collection<GameComponent>
    {
    }

    public class GameComponent
    {
        public GameComponent(Game game)
        {
            Game = game;
        }

        public Game Game { get; private set; }

        public virtual void Initialize()
        {
        }

        public virtual void Update(GameTime gameTime)
        {
        }
    }

    public class DrawableGameComponent : GameComponent
    {
        public DrawableGameComponent(Game game)
            : base(game)
        {
            Visible = true;
        }

        public bool Visible { get; set; }

        public override void Initialize()
        {
            base.Initialize();
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        public virtual void Draw(GameTime gameTime)
        {
        }
    }

    public class GraphicsDeviceManager : IGraphicsDeviceService
    {
        /// <summary>
        /// The graphics device is created here in the constructor, while in XNA a
        /// GraphicsDeviceManager creates it only once Run starts, so GraphicsDevice read inside a
        /// Game constructor works in this stub but is null in XNA.
        /// </summary>
        public GraphicsDeviceManager(Game game)
        {
            GraphicsDevice = new GraphicsDevice();
            game.graphicsDeviceManager = this;
        }

        public GraphicsDevice GraphicsDevice { get; private set; }
        public bool SynchronizeWithVerticalRetrace { get; set; }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public bool PreferMultiSampling { get; set; }
        public ShaderProfile MinimumVertexShaderProfile { get; set; }
        public ShaderProfile MinimumPixelShaderProfile { get; set; }
        public bool IsFullScreen { get; set; }

        /// <summary>There is no window or device to change: the settings are only kept.</summary>
        public void ApplyChanges()
        {
        }
    }

    public class Game : IDisposable
    {
        internal GraphicsDeviceManager graphicsDeviceManager;
        readonly GameTime gameTime = new GameTime();
        bool exiting;

        public Game()
        {
            Components = new GameComponentCollection();
            Content = new ContentManager();
            Window = new GameWindow();
            // Every new game starts unpaid, with nobody signed in.
            Guide.Reset();
        }

        public GameComponentCollection Components { get; private set; }
        public ContentManager Content { get; private set; }
        public GameWindow Window { get; private set; }

        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsDeviceManager.GraphicsDevice; }
        }

        /// <summary>
        /// Runs frames until Exit is called or standard input ends; prints one screen line after
        /// each input line.
        /// </summary>
        public void Run()
        {
            Initialize();
            long frame = 0;
            TimeSpan step = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
            string text;
            while (!exiting && (text = Console.In.ReadLine()) != null)
            {
                InputLine line = InputLine.Parse(text);
                if (line == null)
                {
                    continue;
                }
                InputLine.Current = line;
                for (int i = 0; i < line.Frames && !exiting; i++)
                {
                    frame++;
                    gameTime.ElapsedGameTime = step;
                    gameTime.TotalGameTime += step;
                    Update(gameTime);
                    if (!exiting)
                    {
                        Draw(gameTime);
                    }
                }
                Console.Out.WriteLine("[frame " + frame + "] " + GraphicsDevice.Screen());
            }
            InputLine.Current = new InputLine();
        }

        public void Exit()
        {
            exiting = true;
        }

        protected virtual void Initialize()
        {
            foreach (GameComponent component in Components)
            {
                component.Initialize();
            }
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void UnloadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
            // XNA's Game.Update skips components whose Enabled is false and runs the rest by
            // UpdateOrder; this stub has neither property and updates every component in the order
            // it was added.
            foreach (GameComponent component in Components)
            {
                component.Update(gameTime);
            }
        }

        protected virtual void Draw(GameTime gameTime)
        {
            // XNA's Game.Draw orders drawable components by DrawOrder; here they draw in the order
            // they were added, and only Visible is checked.
            foreach (GameComponent component in Components)
            {
                DrawableGameComponent drawable = component as DrawableGameComponent;
                if (drawable != null && drawable.Visible)
                {
                    drawable.Draw(gameTime);
                }
            }
        }

        public void Dispose()
        {
            UnloadContent();
        }
    }
}
