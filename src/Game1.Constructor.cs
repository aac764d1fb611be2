/*
 * Sets the game's starting field values and builds the game object. Field initializers set
 * counters, flags, spawn ranges and alpha values before the constructor body runs. The constructor
 * then creates the graphics device manager, registers gamer services and a first-person camera as
 * game components, and points the content manager at "Content". It also sets the window title and
 * builds four ProjectMercury particle effects, each followed by its own SpriteBatchRenderer that
 * shares the one graphics device manager. The graphics device manager is created first because
 * every renderer is handed it.
 */
#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using ProjectMercury.Activities;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;




#endregion

namespace Combattanks2
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        

        // Resources
        int controlmusica = 100;
        /// <summary>
        /// Field initializers run before the constructor body, so these values are in place before
        /// any component or particle effect is created.
        /// </summary>
        private int highScore = 0;
        /// <summary>
        /// Holds the IAsyncResult returned by an asynchronous Begin call and stays null until one
        /// is started.
        /// </summary>
        IAsyncResult result = null;
        bool GameLoadRequested = true;
        /// <summary>
        /// Most control counters start at 100, but controldead and controlvibration start at 0.
        /// </summary>
        private int controlarranquestorage = 100;
        private int controldead = 0;
        private int controlvibration = 0;
        private float vibrationAmount = 0;
        private int controlhelp = 100;
        private int controllevel = 100;
        /// <summary>
        /// Levels count from 1, not 0.
        /// </summary>
        int level = 1;
        int camaradaño = 100; 
        /// <summary>
        /// Both key flags are public and start true, so outside code can read or clear them.
        /// </summary>
        public bool key_Up_press = true;
        public bool key_Down_press = true;
        /// <summary>
        /// PRESIONABAJO and PRESIONARRIBA start at the same value, 50.
        /// </summary>
        private int PRESIONABAJO = 50;
        private int PRESIONARRIBA = 50;

        
        /// <summary>
        /// Starts at 1000, ten times the other control counters.
        /// </summary>
        private int lobbyarranque = 1000;
        private int controlstorage=100;
        
        
        private int controltrial = 100;
        private int controlmenuopcion1 = 100;
        private int controlmenuopcion=100;
        private int controlpausagame = 100;
        public int controlpause9 = 100;
        private int controlpause8 = 100;
        private int controlpause7 = 100;
        /// <summary>
        /// paused, pauseKeyDown and pausedForGuide all start false, so the game begins unpaused.
        /// </summary>
        bool paused = false;
        bool pauseKeyDown = false;
        bool pausedForGuide = false;
        /// <summary>
        /// Public, so code outside this class can see whether the pause menu is up.
        /// </summary>
        public bool menupause = false;

        //GameState
        GameState currentGameState = GameState.START;

        //CONTROLNIVELES
        Game1.controlniveles currentcontrolniveles = Game1.controlniveles.Cero;


        //Dificultad de juego
        Game1.Dificultadjuego currentdificultadjuego = Game1.Dificultadjuego.Easy;
        

        //Game stats
       
        int Score = 0;
        
        /// <summary>
        /// Score and Treasures both start at zero with the game.
        /// </summary>
        int Treasures = 0;

        //Local Propierties
       int vidas=5;
        /// <summary>
        /// 1280 by 720 is a 16:9 size.
        /// </summary>
        int windowWidth = 1280;
        int windowHeight = 720;
        /// <summary>
        /// One Random instance is kept for the whole game. On .NET Framework, Random objects
        /// created in quick succession can get the same clock-based seed and return identical
        /// sequences.
        /// </summary>
        Random r = new Random();
        /// <summary>
        /// Starting counts: 5 enemy ships, 1 cronometer, 4 durmientes, 1 run.
        /// </summary>
        int numEnemyShips = 5;
        int numcronometers = 1;
        int numdurmientes = 4;
        int numrun = 1;
       /// <summary>
       /// Each min/max pair brackets a range: 5 to 20 and 1 to 10 for the time pairs, 3 to 20 for
       /// run. mintimepos and maxtimepos are float, while the other pairs are int.
       /// </summary>
       float mintimepos = 5;
       float maxtimepos = 20;
       int mintimeneg = 1;
       int maxtimeneg = 10;
       int minrun = 3;
       int maxrun = 20;

           
     
        /// <summary>
        /// X spans -170 to 170 and Y is fixed at 48. The Z of the max vector (-1500) is lower than
        /// the min (-1000), so code using these bounds must not assume min &lt; max on that axis.
        /// </summary>
        Vector3 shipMinPosition = new Vector3(-170, 48, -1000);
        Vector3 shipMaxPosition = new Vector3(170, 48, -1500);
        /// <summary>
        /// Same box as the ship bounds except Y, which is 50 instead of 48.
        /// </summary>
        Vector3 shipMinPositiondurmientes = new Vector3(-170, 50, -1000);
        Vector3 shipMaxdurmientes = new Vector3(170, 50, -1500);
        /// <summary>
        /// Velocity range from 1 to 2.
        /// </summary>
        int shipMinVelocity = 1;
        int shipMaxVelocity = 2;
        
  




       /// <summary>
       /// Fifteen alpha fields, all starting at 180.
       /// </summary>
       int mAlphaValue15 =180;
       int mAlphaValue16 =180;
       int mAlphaValue17 = 180;
       int mAlphaValue18 = 180;
       int mAlphaValue19 = 180;
       int mAlphaValue20 = 180;
       
       int mAlphaValue22 = 180;
       int mAlphaValue23 = 180;
       int mAlphaValue24 = 180;
       int mAlphaValue26 = 180;
       int mAlphaValue21 = 180;
       int mAlphaValue32 = 180;
       int mAlphaValue33 = 180;
       
       int mAlphaValue30 = 180;
       int mAlphaValue31 = 180;
       
       	

               

        /// <summary>
        /// Only builds objects and registers components. Content such as the particle textures
        /// named below is not loaded here.
        /// </summary>
        public Game1()
            : base()
        {
            // Must come before the renderers below, since each one stores this manager as its
            // GraphicsDeviceService.
            graphics = new GraphicsDeviceManager(this);

            // Add the game services
            this.Components.Add(new GamerServicesComponent(this));

            // Asset names such as "LensFlare" and "Cloud001" are resolved relative to this root
            // when the content manager loads them.
            Content.RootDirectory = "Content";

            // Add a camera
            this.camera = new FirstPersonCamera(this);
            // Adding the camera to Components lets the framework initialize, update and draw it
            // along with the game, with no explicit calls here.
            this.Components.Add(camera);


            // Set title 
            Window.Title = "Extreme Ball";

            // init particles
            ////////////////
            ////////RASTRO///
           /////////////////

	       this.particleEffect = new ParticleEffect()
	       {
		       new ProjectMercury.Emitters.Emitter()
		       {
			       // Release is limited by the trigger period, not the budget. With triggers at
			       // least 1 s apart and each releasing 2 particles that live 0.1 s, only about 2
			       // particles are alive at once, far below the budget of 100.
			       Budget = 100,
			       Term = 0.1f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 2,		          
			       MinimumTriggerPeriod = 1.0f,		          
			       Enabled = true,		          
			       ReleaseSpeed = new VariableFloat() { Value = 0, Variation = 0.0f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(256, 1, 1), Variation = Vector3.Zero },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 400f,
			       ReleaseRotation = new VariableFloat() { Value = 1.0f, Variation = 2f },			          
			       ParticleTextureAssetName = "LensFlare",
			          
			       Modifiers = new ModifierCollection()
			       {

				       new OpacityModifier()
				       {
					       // The opacity modifier interpolates from Initial to Ultimate across
					       // each particle's lifetime.
					       Initial = 50f,
					       Ultimate = 100f
				       }
			       }
		       }
		       
	       };

	       // A renderer per effect, all sharing the one graphics device manager.
	       this.particleRenderer = new SpriteBatchRenderer() { GraphicsDeviceService = graphics };
           
           
           //////////////////
           //////PARTICULA3////
           ////////////////
	       this.particleEffect1 = new ParticleEffect()
	       {
               new ProjectMercury.Emitters.Emitter()
                   {
				       // This effect stacks three emitters, so one trigger fires all three
				       // together. Here 2 particles live 2 s each. ReleaseScale 20 is only the
				       // spawn value, because the scale modifier below drives scale from 48 up to
				       // 60 over the particle's age.
				       Budget = 500,
		               Term = 2.0f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 2,			          
			       MinimumTriggerPeriod = 1.0f,			          
			       Enabled = true,			          
			       ReleaseSpeed = new VariableFloat() { Value = 0.5019608f, Variation = 0.0f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(0.5019608f, 0.5019608f, 0.5019608f), Variation = Vector3.Zero },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
                       ReleaseScale = 20f,
			       ReleaseRotation = new VariableFloat() { Value = 0, Variation = 0.0f },			          
			       ParticleTextureAssetName = "Cloud001",
			          
				       Modifiers = new ModifierCollection()
				       {
					       new OpacityModifier()
					       {
						       // Over the 2 s lifetime opacity falls linearly from 0.2 to 0, so at
						       // 1 s a particle is at 0.1. Damping 0.8 slows it, and its spin rate
						       // eases from 1 to 0.
						       Initial = 0.2f,
						       Ultimate = 0f
					       },
                           new ScaleModifier()
                           {
                              InitialScale  = 48f,
                              UltimateScale = 60f,
                           },
                           new DampingModifier()
                           {
                               DampingCoefficient = 0.8f,
                           },
                           new RotationRateModifier()
                           {
                               InitialRate = 1,
                               FinalRate   = 0,
                           },
				       }
		       },

		       new ProjectMercury.Emitters.Emitter()
		       {
			       Budget = 1000,
			       Term = 0.75f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Alpha,
			       ReleaseQuantity = 8,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
			          
			       ReleaseSpeed = new VariableFloat() { Value = 50f, Variation = 25f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(1, 0.5019608f, 0), Variation = new Vector3(0.1f, 0f, 0f) },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 200f,
			       ReleaseRotation = new VariableFloat() { Value = 3.14f, Variation = 3.14f },
			          
			       ParticleTextureAssetName = "Particle004",
			          
			       Modifiers = new ModifierCollection()
			       {
				       new OpacityModifier()
				       {
					        // This 0.75 s emitter releases 8 particles per trigger with colour (1,
					        // 0.502, 0) and ±0.1 red variation. Scale grows from 48 to 900
					        // linearly, reaching about 474 at 0.375 s, while opacity fades from
					        // 0.5 to 0.
					        Initial = 0.5f,
					    Ultimate = 0f
				       },
				       new ScaleModifier()
				       {
					       InitialScale = 48f,
					       UltimateScale = 900f
				       },
				       new RotationRateModifier()
				       {
					       InitialRate = 1,
					       FinalRate = 0,
				       }
				       
			       }
			       
		       },

               new ProjectMercury.Emitters.Emitter()
		       {
			       Budget = 1000,
			       Term = 1.0f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Alpha,
			       ReleaseQuantity = 4,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
			          
			       ReleaseSpeed = new VariableFloat() { Value = 50f, Variation = 25f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(1, 0.5019608f, 0), Variation = new Vector3(0.3f, 0f, 0f) },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 200f,
			       ReleaseRotation = new VariableFloat() { Value = 3.14f, Variation = 3.14f },
			          
			       ParticleTextureAssetName = "Cloud004",
			          
			       Modifiers = new ModifierCollection()
			       {
				      
				       new ScaleModifier()
				       {
					       // Unlike the other two emitters, this one shrinks, from 48 to 32. Its
					       // interpolated opacity rises from 0 to 0.15 at 70% of the 1 s term (0.7
					       // s), then falls back to 0 at 1 s.
					       InitialScale = 48f,
					       UltimateScale = 32f
				       },
				       new RotationRateModifier()
				       {
					       InitialRate = 1,
					       FinalRate = 0,
				       },
                       new OpacityInterpolatorModifier()
                       {
                           InitialOpacity = 0f,
                           FinalOpacity = 0f,
                           MiddleOpacity = 0.15f,
                           MiddlePosition = 0.7f,
                       }
				       
			       }
			       
		       }
		       
	       };

            
	       // Renderer for particleEffect1.
	       this.particleRenderer1 = new SpriteBatchRenderer() { GraphicsDeviceService = graphics };
           ///////////////////////
           ////////PARTICULAS 3/4///
           ////////////////////

	       this.particleEffect2 = new ParticleEffect()
	       {
		       new ProjectMercury.Emitters.Emitter()
		       {
			       // First of three emitters. Gravity of (0, -150) accelerates particles toward
			       // negative Y, which is up in SpriteBatch screen space. Scale runs 4 → 32 at 0.5
			       // s → 24 at 1 s, and opacity peaks at 1 at the same midpoint.
			       Budget = 500,
			       Term = 1.0f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 2,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
			          
			       ReleaseSpeed = new VariableFloat() { Value = 0, Variation = 25f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(0, 0.7529412f, 0.7529412f), Variation = Vector3.Zero },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 100f,
			       ReleaseRotation = new VariableFloat() { Value = 0.0f, Variation = 0.0f },
			          
			       ParticleTextureAssetName = "LensFlare",
			          
			       Modifiers = new ModifierCollection()
			       {
				       new LinearGravityModifier() { Gravity=new Vector2(0, -150) },
				       new OpacityInterpolatorModifier()
				       {
					       FinalOpacity = 0f,
					       InitialOpacity = 0f,
					       MiddleOpacity = 1f,
					       MiddlePosition = 0.5f,
				       },
				       new ScaleInterpolatorModifier()
				       {
					       FinalScale = 24f,
					       InitialScale = 4f,					       
					       MiddlePosition = 0.5f,
					       MiddleScale = 32f
				       }
				       
			       }
			       
			       
		       },
               new ProjectMercury.Emitters.Emitter()
		       {
			       Budget = 500,
			       Term = 0.5f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 3,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
                   ReleaseSpeed = new VariableFloat() { Value = 0, Variation = 0f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(0, 1f, 1), Variation = new Vector3(0.1f, 0f, 0.1f) },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 256f,
			       ReleaseImpulse=new Vector2(50,50),
			       ReleaseRotation = new VariableFloat() { Value = 0.0f, Variation = 0.0f },
			          
			       ParticleTextureAssetName = "Beam",			          
			       Modifiers = new ModifierCollection()
			       {
				       new OpacityInterpolatorModifier()
				       {
					       // This beam lives 0.5 s, so its opacity peaks at 0.25 s and returns to
					       // 0 at 0.5 s. ReleaseImpulse of (50, 50) pushes each particle
					       // diagonally.
					       FinalOpacity = 0f,
					       InitialOpacity = 0f,
					       MiddleOpacity = 1f,
					       MiddlePosition = 0.5f,
				       }				       
			       }
			       
			       
		       },

               new ProjectMercury.Emitters.Emitter()
		       {
			       Budget = 100,
			       Term = 1.5f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 3,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
                   ReleaseSpeed = new VariableFloat() { Value = 0, Variation = 0f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(0, 0.5019608f, 0.5019608f), Variation = new Vector3(0.1f, 0f, 0.1f) },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 220,
			       ReleaseImpulse=new Vector2(0,50),
			       ReleaseRotation = new VariableFloat() { Value = 0.0f, Variation = 0.0f },
			          
			       ParticleTextureAssetName = "BeamBlurred",			          
			       Modifiers = new ModifierCollection()
			       {
				       new OpacityInterpolatorModifier()
				       {
					       // The blurred beam lives 1.5 s, longer than the 0.5 s beam above.
					       FinalOpacity = 0f,
					       InitialOpacity = 0f,
					       MiddleOpacity = 1f,
					       MiddlePosition = 0.5f,
				      }				       
			       }
			       
			       
		       },
		       
	       };

	       // Renderer for particleEffect2.
	       this.particleRenderer2 = new SpriteBatchRenderer() { GraphicsDeviceService = graphics };

           ///////////////////////
           ////////PARTICULAS 5/6///
           ////////////////////

	       this.particleEffect3 = new ParticleEffect()
	       {
		       new ProjectMercury.Emitters.Emitter()
		       {
			       // particleEffect3 repeats particleEffect2 emitter for emitter with the same
			       // numbers. Only the beam textures differ ("Beam1" and "BeamBlurred1"), so a
			       // change to one effect should be checked against the other.
			       Budget = 500,
			       Term = 1.0f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 2,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
			          
			       ReleaseSpeed = new VariableFloat() { Value = 0, Variation = 25f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(0, 0.7529412f, 0.7529412f), Variation = Vector3.Zero },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 100f,
			       ReleaseRotation = new VariableFloat() { Value = 0.0f, Variation = 0.0f },
			          
			       ParticleTextureAssetName = "LensFlare",
			          
			       Modifiers = new ModifierCollection()
			       {
				       new LinearGravityModifier() { Gravity=new Vector2(0, -150) },
				       new OpacityInterpolatorModifier()
				       {
					       FinalOpacity = 0f,
					       InitialOpacity = 0f,
					       MiddleOpacity = 1f,
					       MiddlePosition = 0.5f,
				       },
				       new ScaleInterpolatorModifier()
				       {
					       FinalScale = 24f,
					       InitialScale = 4f,
					       MiddlePosition = 0.5f,
					       MiddleScale = 32f
				       }
				       
			       }
			       
			       
		       },
               new ProjectMercury.Emitters.Emitter()
		       {
			       Budget = 500,
			       Term = 0.5f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 3,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
                   ReleaseSpeed = new VariableFloat() { Value = 0, Variation = 0f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(0, 1f, 1), Variation = new Vector3(0.1f, 0f, 0.1f) },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 256f,
			       ReleaseImpulse=new Vector2(50,50),
			       ReleaseRotation = new VariableFloat() { Value = 0.0f, Variation = 0.0f },
			          
			       ParticleTextureAssetName = "Beam1",			          
			       Modifiers = new ModifierCollection()
			       {
				       new OpacityInterpolatorModifier()
				       {
					       // Same 0.5 s fade-in and fade-out as the "Beam" emitter in
					       // particleEffect2.
					       FinalOpacity = 0f,
					       InitialOpacity = 0f,
					       MiddleOpacity = 1f,
					       MiddlePosition = 0.5f,
				       }				       
			       }
			       
			       
		       },

               new ProjectMercury.Emitters.Emitter()
		       {
			       Budget = 100,
			       Term = 1.5f,
			       Name = "FirstEmitter",
			       BlendMode = BlendMode.Additive,
			       ReleaseQuantity = 3,
			          
			       MinimumTriggerPeriod = 1.0f,
			          
			       Enabled = true,
                   ReleaseSpeed = new VariableFloat() { Value = 0, Variation = 0f },
			       ReleaseColour = new VariableFloat3() { Value = new Vector3(0, 0.5019608f, 0.5019608f), Variation = new Vector3(0.1f, 0f, 0.1f) },
			       ReleaseOpacity = new VariableFloat() { Value = 1.0f, Variation = 0.0f },
			       ReleaseScale = 220,
			       ReleaseImpulse=new Vector2(0,50),
			       ReleaseRotation = new VariableFloat() { Value = 0.0f, Variation = 0.0f },
			          
			       ParticleTextureAssetName = "BeamBlurred1",			          
			       Modifiers = new ModifierCollection()
			       {
				       new OpacityInterpolatorModifier()
				       {
					       // Same 1.5 s lifetime as the blurred beam in particleEffect2.
					       FinalOpacity = 0f,
					       InitialOpacity = 0f,
					       MiddleOpacity = 1f,
					       MiddlePosition = 0.5f,
				      }				       
			       }
			       
			       
		       },		       
		       
	       };

	       // Renderer for particleEffect3, built like the other three.
	       this.particleRenderer3 = new SpriteBatchRenderer() { GraphicsDeviceService = graphics };

           
        }
    }
}
