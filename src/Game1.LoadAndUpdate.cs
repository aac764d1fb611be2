/*
 * Sets up the game and runs its per-frame logic. Initialize builds the sky component, the graphics
 * mode and the camera. LoadContent loads every model, font, texture, sound and particle effect
 * into fields, and Update advances the game each frame. In XNA, the base.Initialize call inside
 * Initialize is what runs LoadContent, so the loaded assets exist before the camera and weapon
 * setup that follows it. Update always runs ProcessKeyboard, Updatemenuinput, base.Update and
 * UpdateWeapon, but the gameplay block between them runs only while controlpause9 is 100, the
 * system guide is hidden and the state is not START. That block works on shared fields such as
 * currentGameState, vidas, timerace, Score and the camera, and it treats several integer fields as
 * frame counters that rise or fall by a fixed step each update.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using ProjectMercury.Renderers;
using ProjectMercury;
#endregion

#pragma warning disable CS0114, CS0219, CS0169

namespace Combattanks2
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The sky is added to Components before base.Initialize, so Game.Initialize initializes it
        /// along with any other components and then calls LoadContent. Only after that are the
        /// graphics mode, the camera and the weapon bone array set up.
        /// </summary>
        protected override void Initialize()
        {
            shadowTransforms = new Matrix[71];
            // A plane with an up normal and distance 0 is the horizontal plane Y = 0.
            plane = new Plane(Vector3.Up, 0.0f);

            // The camera is passed by reference, so SkyDome receives the variable itself and not a
            // copy of its value.
            sky = new SkyDome(this, ref camera);
            Components.Add(sky);
            // Because it is hidden, the component is not drawn by base.Draw, although it stays in
            // Components and keeps being updated by base.Update.
            sky.Visible = false;

            base.Initialize();

            // These settings are set after base.Initialize has run. Nothing takes effect until
            // ApplyChanges commits them together in one device reset, including the switch to full
            // screen.
            graphics.SynchronizeWithVerticalRetrace = false;
            graphics.PreferredBackBufferWidth = windowWidth;
            graphics.PreferredBackBufferHeight = windowHeight;
            graphics.PreferMultiSampling = true;
            graphics.MinimumVertexShaderProfile = ShaderProfile.VS_1_1;
            graphics.MinimumPixelShaderProfile = ShaderProfile.PS_2_0;
            graphics.IsFullScreen = true;
            graphics.ApplyChanges();

            camera.EyeHeightStanding = CAMERA_PLAYER_EYE_HEIGHT;
            camera.Acceleration = new Vector3(CAMERA_ACCELERATION_X, CAMERA_ACCELERATION_Y, CAMERA_ACCELERATION_Z);
            camera.VelocityWalking = new Vector3(CAMERA_VELOCITY_X, CAMERA_VELOCITY_Y, CAMERA_VELOCITY_Z);
            // Running speed scales the walking speed on X and Z by one multiplier and on Y by a
            // separate jump multiplier. For example, with a walking velocity of (2, 6, 2), a
            // multiplier of 2 and a jump multiplier of 1, the result is (4, 6, 4).
            camera.VelocityRunning = new Vector3(
                camera.VelocityWalking.X * CAMERA_RUNNING_MULTIPLIER,
                camera.VelocityWalking.Y * CAMERA_RUNNING_JUMP_MULTIPLIER,
                camera.VelocityWalking.Z * CAMERA_RUNNING_MULTIPLIER);
            // The float cast keeps the aspect ratio from becoming integer division. A 1280 by 720
            // window gives 1.777…, whereas pure integers would give 1.
            camera.Perspective(
                CAMERA_FOVX,
                (float)windowWidth / windowHeight,
                CAMERA_ZNEAR,
                CAMERA_ZFAR);

            // weapon.Bones is read here, so the tank model must already be loaded. In XNA,
            // base.Initialize() calls LoadContent, which is why this block sits after that call
            // and not before it.
            weaponTransforms = new Matrix[weapon.Bones.Count];
            weaponWorldMatrix = Matrix.Identity;

            // The camera starts at the origin, raised to standing eye height, with a fixed
            // starting rotation, so the player begins on the plane Y = 0.
            camera.Rotate(0.0f, -5.75f);
            camera.Position = new Vector3(0.0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
        }

        /// <summary>
        /// Loads every asset into fields once. Update, and the calls that Update makes, use these
        /// fields, so none of them can still be null once the first frame runs.
        /// </summary>
        protected override void LoadContent()
        {
            // Creates a random avatar whose renderer and animation use the Clap preset.
            avatarDescription = AvatarDescription.CreateRandom();
            avatarRenderer = new AvatarRenderer(avatarDescription);
            avatarAnimation = new AvatarAnimation(AvatarAnimationPreset.Clap);

            // Tries each format in turn: Single first, then HalfSingle. In each case it checks
            // that the hardware can create a render target in that format while the display is in
            // its current mode. If neither check passes, the value cast from -1 is passed
            // unchanged to the render target constructor.
            SurfaceFormat shadowMapFormat = (SurfaceFormat)(-1);
            if (GraphicsAdapter.DefaultAdapter.CheckDeviceFormat(
                DeviceType.Hardware,
                GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Format,
                TextureUsage.Linear,
                QueryUsages.None,
                ResourceType.RenderTarget,
                SurfaceFormat.Single))
            {
                shadowMapFormat = SurfaceFormat.Single;
            }
            else if (GraphicsAdapter.DefaultAdapter.CheckDeviceFormat(
                DeviceType.Hardware,
                GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Format,
                TextureUsage.Linear,
                QueryUsages.None,
                ResourceType.RenderTarget,
                SurfaceFormat.HalfSingle))
            {
                shadowMapFormat = SurfaceFormat.HalfSingle;
            }

            // The shadow render target is square, with shadowMapWidthHeight on each side and a
            // single mip level.
            shadowRenderTarget = new RenderTarget2D(
                graphics.GraphicsDevice,
                shadowMapWidthHeight,
                shadowMapWidthHeight,
                1,
                shadowMapFormat);
            // The depth buffer uses the same square size as the shadow target, so the two can be
            // bound together when the shadow map is drawn. XNA requires a depth buffer at least as
            // large as the render target it is used with.
            shadowDepthBuffer = new DepthStencilBuffer(
                graphics.GraphicsDevice,
                shadowMapWidthHeight,
                shadowMapWidthHeight,
                DepthFormat.Depth24);

            // Each of the four renderer and effect pairs loads its content, and then its effect is
            // initialised. Update later advances all four effects every frame and triggers them.
            particleRenderer.LoadContent(Content);
            particleEffect.LoadContent(Content);
            particleEffect.Initialise();
            particleRenderer1.LoadContent(Content);
            particleEffect1.LoadContent(Content);
            particleEffect1.Initialise();
            particleRenderer2.LoadContent(Content);
            particleEffect2.LoadContent(Content);
            particleEffect2.Initialise();
            particleRenderer3.LoadContent(Content);
            particleEffect3.LoadContent(Content);
            particleEffect3.Initialise();

            sound1 = Content.Load<SoundEffect>(@"Audio\button_press");
            sound2 = Content.Load<SoundEffect>(@"Audio\Struct_Proc_Work_EnergyCore");
            sound3 = Content.Load<SoundEffect>(@"Audio\Struct_Explosion_BombLab");
            sound4 = Content.Load<SoundEffect>(@"Audio\Missile_Fly_Scum_Thrower");
            // Each effect gets a SoundEffectInstance so that it can later be stopped or repeated.
            // Playing the effect directly would give nothing to hold on to.
            sound1instancia = sound1.CreateInstance();
            sound2instancia = sound2.CreateInstance();
            sound3instancia = sound3.CreateInstance();
            sound4instancia = sound4.CreateInstance();

            weapon = Content.Load<Model>(@"Models\tank");

            Puntaje = Content.Load<SpriteFont>(@"Fonts\Puntaje");
            spriteBatch = new SpriteBatch(GraphicsDevice);
            Nivel00 = Content.Load<Model>(@"Models\Nivel00");
            Nivel01 = Content.Load<Model>(@"Models\Nivel01");
            Nivel02 = Content.Load<Model>(@"Models\Nivel02");
            Nivel03 = Content.Load<Model>(@"Models\Nivel03");
            Nivel04 = Content.Load<Model>(@"Models\Nivel04");
            Nivel05 = Content.Load<Model>(@"Models\Nivel05");
            Nivel06 = Content.Load<Model>(@"Models\Nivel06");
            Nivel07 = Content.Load<Model>(@"Models\Nivel07");
            Nivel08 = Content.Load<Model>(@"Models\Nivel08");
            Nivel09 = Content.Load<Model>(@"Models\Nivel09");
            Nivel10 = Content.Load<Model>(@"Models\Nivel10");
            Nivel11 = Content.Load<Model>(@"Models\Nivel11");
            spriteloading = Content.Load<SpriteFont>(@"Fonts\Dead");
            fontime = Content.Load<SpriteFont>(@"Fonts\Letrajuegos");
            letrajuegos = Content.Load<SpriteFont>(@"Fonts\Letrajuegos");
            othergames = Content.Load<Texture2D>(@"Textures\Promociongames");
            backgroundhelp = Content.Load<Texture2D>(@"Textures\gamepadcontroller");
            help1 = Content.Load<Texture2D>(@"Textures\Help");
            FONDOSKY = Content.Load<Texture2D>(@"Textures\SkyNight");
            fondolevel01 = Content.Load<Texture2D>(@"Textures\Fondolevel01");
            fondolevel02 = Content.Load<Texture2D>(@"Textures\Fondolevel02");
            fondolevel03 = Content.Load<Texture2D>(@"Textures\Fondolevel03");
            fondolevel04 = Content.Load<Texture2D>(@"Textures\Fondolevel04");
            fondolevel05 = Content.Load<Texture2D>(@"Textures\Fondolevel05");
            fondolevel06 = Content.Load<Texture2D>(@"Textures\Fondolevel06");
            fondolevel07 = Content.Load<Texture2D>(@"Textures\Fondolevel07");
            fondolevel08 = Content.Load<Texture2D>(@"Textures\Fondolevel08");
            fondolevel09 = Content.Load<Texture2D>(@"Textures\Fondolevel09");
            fondolevel10 = Content.Load<Texture2D>(@"Textures\Fondolevel10");
            fondolevel11 = Content.Load<Texture2D>(@"Textures\Fondolevel11");
            fondolevel12 = Content.Load<Texture2D>(@"Textures\Fondolevel12");
            backgroundlobby = Content.Load<Texture2D>(@"Textures\Background");
            spritefontstart = Content.Load<SpriteFont>(@"Fonts\Fontmenu");
            background = Content.Load<Texture2D>(@"Textures\fotomenu");
            spritefontmenu = Content.Load<SpriteFont>(@"Fonts\Fontmenu");
            sonidomenu = Content.Load<SoundEffect>(@"Audio\menu_button_switch_1");
            sonidomenuinstancia = sonidomenu.CreateInstance();
            Estadisticas1 = Content.Load<SpriteFont>(@"Fonts\Estadisticas1");
            Estadisticas2 = Content.Load<SpriteFont>(@"Fonts\Estadisticas2");

            // The same model is loaded for every element. ContentManager returns its cached asset
            // when the same name is loaded again, so all the elements share a single Model and
            // differ only in their own scale, rotation and other fields.
            enemyShips = new GameObject[numEnemyShips];
            for (int i = 0; i < numEnemyShips; i++)
            {
                enemyShips[i] = new GameObject();
                enemyShips[i].model = Content.Load<Model>(@"Models\BOTIQUINES");
                enemyShips[i].scale = 0.01f;
                // A half turn about Y, that is π radians, faces each of these models in the
                // opposite direction.
                enemyShips[i].rotation = new Vector3(0, (float)Math.PI, 0);
            }

            Cronometers = new GameObject[numcronometers];
            for (int i = 0; i < numcronometers; i++)
            {
                Cronometers[i] = new GameObject();
                Cronometers[i].model = Content.Load<Model>(@"Models\Reloj");
                Cronometers[i].scale = 0.025f;
                // Rotating by −π/2 about X lays the model on its side, turning its Z axis toward
                // Y. The same rotation is used for the negative clocks, the Durmientes, the Run
                // objects and the life objects.
                Cronometers[i].rotation = new Vector3((float)-Math.PI / 2, 0.0f, 0.0f);
            }

            Cronometersneg = new GameObject[numcronometers];
            for (int i = 0; i < numcronometers; i++)
            {
                Cronometersneg[i] = new GameObject();
                Cronometersneg[i].model = Content.Load<Model>(@"Models\Relojnegativo");
                Cronometersneg[i].scale = 0.025f;
                Cronometersneg[i].rotation = new Vector3((float)-Math.PI / 2, 0.0f, 0.0f);
            }


            Durmientes = new GameObject[numdurmientes];
            for (int i = 0; i < numdurmientes; i++)
            {
                Durmientes[i] = new GameObject();
                Durmientes[i].model = Content.Load<Model>(@"Models\Durmientes");
                Durmientes[i].scale = 0.7f;
                Durmientes[i].rotation = new Vector3((float)-Math.PI / 2, 0.0f, 0.0f);
            }

            Run = new GameObject[numrun];
            for (int i = 0; i < numrun; i++)
            {
                Run[i] = new GameObject();
                Run[i].model = Content.Load<Model>(@"Models\Run");
                Run[i].scale = 0.065f;
                Run[i].rotation = new Vector3((float)-Math.PI / 2, 0.0f, 0.0f);
            }

            // This array is sized by numcronometers, the same count used for both clock arrays.
            life = new GameObject[numcronometers];
            for (int i = 0; i < numcronometers; i++)
            {
                life[i] = new GameObject();
                life[i].model = Content.Load<Model>(@"Models\Life");
                life[i].scale = 0.2f;
                life[i].rotation = new Vector3((float)-Math.PI / 2, 0.0f, 0.0f);
            }

            nivel00sound = Content.Load<SoundEffect>(@"Audio\RD_Record005");
            nivel01sound = Content.Load<SoundEffect>(@"Audio\RD_Record008");
            nivel02sound = Content.Load<SoundEffect>(@"Audio\RD_Record002");
            nivel03sound = Content.Load<SoundEffect>(@"Audio\RD_Record006");
            nivel04sound = Content.Load<SoundEffect>(@"Audio\RD_Record001");
            nivel05sound = Content.Load<SoundEffect>(@"Audio\RD_Record007");
            nivel06sound = Content.Load<SoundEffect>(@"Audio\RD_Record010");
            nivel07sound = Content.Load<SoundEffect>(@"Audio\RD_Record011");
            nivel08sound = Content.Load<SoundEffect>(@"Audio\RD_Record012");
            nivel09sound = Content.Load<SoundEffect>(@"Audio\RD_Record013");
            nivel10sound = Content.Load<SoundEffect>(@"Audio\RD_Record014");
            nivel11sound = Content.Load<SoundEffect>(@"Audio\RD_Record015");
            // Each level track gets its own instance, so Update can start the track for the
            // current level and stop all twelve when the game ends, in the statistics screen and
            // in the trial screen.
            nivel00soundinstance = nivel00sound.CreateInstance();
            nivel01soundinstance = nivel01sound.CreateInstance();
            nivel02soundinstance = nivel02sound.CreateInstance();
            nivel03soundinstance = nivel03sound.CreateInstance();
            nivel04soundinstance = nivel04sound.CreateInstance();
            nivel05soundinstance = nivel05sound.CreateInstance();
            nivel06soundinstance = nivel06sound.CreateInstance();
            nivel07soundinstance = nivel07sound.CreateInstance();
            nivel08soundinstance = nivel08sound.CreateInstance();
            nivel09soundinstance = nivel09sound.CreateInstance();
            nivel10soundinstance = nivel10sound.CreateInstance();
            nivel11soundinstance = nivel11sound.CreateInstance();
            // Looping keeps each level track repeating until Update stops it.
            nivel00soundinstance.IsLooped = true;
            nivel01soundinstance.IsLooped = true;
            nivel02soundinstance.IsLooped = true;
            nivel03soundinstance.IsLooped = true;
            nivel04soundinstance.IsLooped = true;
            nivel05soundinstance.IsLooped = true;
            nivel06soundinstance.IsLooped = true;
            nivel07soundinstance.IsLooped = true;
            nivel08soundinstance.IsLooped = true;
            nivel09soundinstance.IsLooped = true;
            nivel10soundinstance.IsLooped = true;
            nivel11soundinstance.IsLooped = true;
            // Only this track has its volume lowered. Every other track stays at the default
            // volume.
            nivel06soundinstance.Volume = 0.2f;
        }

        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Runs once per frame. Keyboard handling, menu input, component updates and UpdateWeapon
        /// always run, but the gameplay section runs only under the conditions tested below. Inside
        /// that section the order matters: the check for no lives left comes before the checks for
        /// falling and for time running out. A life lost in those later checks that brings vidas to
        /// 0 is therefore only handled on the next frame.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // This is recomputed every frame. controlstorage is 200 only in the lobby when
            // controlarranquestorage is 200, the guide is hidden and device is null; in every
            // other case it falls back to 100.
            if (currentGameState == GameState.LOBBY && controlarranquestorage == 200 && !Guide.IsVisible && device == null) controlstorage = 200; else controlstorage = 100;
            // The keyboard is processed before the gameplay block, so input is read even while
            // that block is skipped.
            ProcessKeyboard();

            if (controlpause9 == 100 && !Guide.IsVisible && currentGameState != Game1.GameState.START)
            {
                UpdateEnemyShips();
                Updateperformancecamera();

                // The time limit counts down by the real time since the last frame.
                timerace -= gameTime.ElapsedGameTime;

                // Both counters fall by 1 every frame, with no lower bound.
                controlvibration--;
                controldead--;
                // Vibration runs only in the twelve level states and only while the counter is at
                // least 10. After a life is lost the counter is set to 100, and the next frames
                // bring it down from 99 to 10, so the pad vibrates for 90 frames.
                if (controlvibration >= 10 && (currentGameState == Game1.GameState.LEVEL00 || currentGameState == Game1.GameState.LEVEL01 || currentGameState == Game1.GameState.LEVEL02 || currentGameState == Game1.GameState.LEVEL03 || currentGameState == Game1.GameState.LEVEL04 || currentGameState == Game1.GameState.LEVEL05 || currentGameState == Game1.GameState.LEVEL06 || currentGameState == Game1.GameState.LEVEL07 || currentGameState == Game1.GameState.LEVEL08 || currentGameState == Game1.GameState.LEVEL09 || currentGameState == Game1.GameState.LEVEL10 || currentGameState == Game1.GameState.LEVEL11)) GamePad.SetVibration(usuarioconectado, 0.6f, 0.6f); else GamePad.SetVibration(usuarioconectado, 0, 0);
                camera.controlaceleracion--;
                // Each counter rises by 3 per frame and is held at 200. Starting from 0, the 67th
                // increment gives 201, which is clamped to 200.
                if (currentGameState == Game1.GameState.OPCION1) controlmenuopcion += 3;
                if (controlmenuopcion >= 200) controlmenuopcion = 200;
                if (currentGameState == Game1.GameState.LOBBY)
                {
                    controlmenuopcion1 += 3;
                }
                if (controlmenuopcion1 >= 200) controlmenuopcion1 = 200;
                // These two counters rise on every gameplay frame, whatever the state.
                controlpause7 += 3; if (controlpause7 >= 200) controlpause7 = 200;
                controlpause8 += 3; if (controlpause8 >= 200) controlpause8 = 200;
                // When no lives are left, the game moves to END. It triggers the particle burst at
                // screen point (640, 360), sets controldead to 120 and puts the camera at the
                // exact origin, not at eye height. It also stops every level track and restores
                // vidas to 5 for the next game.
                if (vidas <= 0)
                {
                    currentGameState = GameState.END;
                    particleEffect1.Trigger(new Vector2(640, 360));
                    controldead = 120;
                    camera.Position = new Vector3(0.0f, 0, 0);
                    nivel00soundinstance.Stop();
                    nivel01soundinstance.Stop();
                    nivel02soundinstance.Stop();
                    nivel03soundinstance.Stop();
                    nivel04soundinstance.Stop();
                    nivel05soundinstance.Stop();
                    nivel06soundinstance.Stop();
                    nivel07soundinstance.Stop();
                    nivel08soundinstance.Stop();
                    nivel09soundinstance.Stop();
                    nivel10soundinstance.Stop();
                    nivel11soundinstance.Stop();
                    vidas = 5;
                }
                // Every effect is advanced by the frame's elapsed time in seconds.
                Single elapsedTime = (Single)gameTime.ElapsedGameTime.TotalSeconds;
                particleEffect.Update(elapsedTime);
                particleEffect1.Update(elapsedTime);
                particleEffect2.Update(elapsedTime);
                particleEffect3.Update(elapsedTime);
                // Triggers an effect every frame at a random screen point, with x in [100, 1100)
                // and y in [50, 300). For example, if both random draws are 0.5, the point is
                // (600, 175).
                particleEffect.Trigger(new Vector2(MathHelper.Lerp(100, 1100, (float)r.NextDouble()), MathHelper.Lerp(50, 300, (float)r.NextDouble())));
                // The sound is replayed on every frame that controlcaidalibre stays at 200 or
                // more.
                if (camera.controlcaidalibre >= 200) sound4instancia.Play();
                // In the lobby, menu, trial and other screens, the three sound effects are stopped
                // and vibration is switched off.
                if ((currentGameState == Game1.GameState.LOBBY) || (currentGameState == Game1.GameState.OPCION1) || (currentGameState == Game1.GameState.TRIAL) || (currentGameState == Game1.GameState.OTHER) || (currentGameState == Game1.GameState.OPCION2) || (currentGameState == Game1.GameState.OPCION3))
                {
                    sound1instancia.Stop();
                    sound2instancia.Stop();
                    sound3instancia.Stop();
                    GamePad.SetVibration(usuarioconectado, 0, 0);
                }
                // Track 04 is stopped while paused and in levels 00, 01, 02, 03 and 05.
                if (paused == true || currentGameState == Game1.GameState.LEVEL00 || currentGameState == Game1.GameState.LEVEL01 || currentGameState == Game1.GameState.LEVEL02 || currentGameState == Game1.GameState.LEVEL03 || currentGameState == Game1.GameState.LEVEL05) nivel04soundinstance.Stop();
                // Because the test is >=, a tie with the stored record also replaces highlevel1
                // with the current level.
                if (Score >= highscore1)
                {
                    highscore1 = Score;
                    highlevel1 = level;
                }
                // Falling below Y = -30 costs a life and respawns at the origin at eye height. The
                // countdown resets by difficulty to Easy 40 s, Normal 30 s, anything else 20 s.
                // controlcaidalibre goes back to 100, so the fly sound above is no longer played.
                if (camera.Position.Y <= -30)
                {
                    camera.controlcaidalibre = 100;
                    vidas--;
                    camera.Position = new Vector3(0.0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                    particleEffect1.Trigger(new Vector2(640, 360));
                    if (currentdificultadjuego == Dificultadjuego.Easy) timerace = new TimeSpan(0, 0, 40); else if (currentdificultadjuego == Dificultadjuego.Normal) timerace = new TimeSpan(0, 0, 30); else timerace = new TimeSpan(0, 0, 20);
                    controlvibration = 100;
                }
                // This check uses the Seconds component of the remaining time. After a life is
                // lost, the time limit is reset with the same values by difficulty as a fall, and
                // the vibration counter starts again.
                if (timerace.Seconds <= 0)
                {
                    vidas--;
                    camera.Position = new Vector3(0.0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                    particleEffect1.Trigger(new Vector2(640, 360));
                    if (currentdificultadjuego == Dificultadjuego.Easy) timerace = new TimeSpan(0, 0, 40); else if (currentdificultadjuego == Dificultadjuego.Normal) timerace = new TimeSpan(0, 0, 30); else timerace = new TimeSpan(0, 0, 20);
                    controlvibration = 100;
                }
                // Each level's track has Play called on every frame while its level is current and
                // controlmusica is 200.
                if (currentGameState == Game1.GameState.LEVEL00 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel00soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL01 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel01soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL02 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel02soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL03 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel03soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL04 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel04soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL05 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel05soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL06 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel06soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL07 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel07soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL08 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel08soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL09 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel09soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL10 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel10soundinstance.Play();
                }
                if (currentGameState == Game1.GameState.LEVEL11 && controlmusica == 200 && controlpause9 == 100)
                {
                    nivel11soundinstance.Play();
                }
                // The statistics and trial screens stop all twelve level tracks on every frame
                // they are shown.
                if (currentGameState == Game1.GameState.ESTADISTICAS)
                {
                    nivel00soundinstance.Stop();
                    nivel01soundinstance.Stop();
                    nivel02soundinstance.Stop();
                    nivel03soundinstance.Stop();
                    nivel04soundinstance.Stop();
                    nivel05soundinstance.Stop();
                    nivel06soundinstance.Stop();
                    nivel07soundinstance.Stop();
                    nivel08soundinstance.Stop();
                    nivel09soundinstance.Stop();
                    nivel10soundinstance.Stop();
                    nivel11soundinstance.Stop();
                }
                if (currentGameState == Game1.GameState.TRIAL)
                {
                    nivel00soundinstance.Stop();
                    nivel01soundinstance.Stop();
                    nivel02soundinstance.Stop();
                    nivel03soundinstance.Stop();
                    nivel04soundinstance.Stop();
                    nivel05soundinstance.Stop();
                    nivel06soundinstance.Stop();
                    nivel07soundinstance.Stop();
                    nivel08soundinstance.Stop();
                    nivel09soundinstance.Stop();
                    nivel10soundinstance.Stop();
                    nivel11soundinstance.Stop();
                }
                // Passing the threshold at Z = −23230 leads to the statistics screen in the full
                // game. Here the position is not reset, so this branch is taken again on every
                // frame while Z stays beyond the threshold.
                if (camera.Position.Z <= -23230 && Guide.IsTrialMode == false)
                {
                    currentGameState = Game1.GameState.ESTADISTICAS;

                }
                // In trial mode, the same threshold leads to the trial screen, sets controltrial
                // to 200 and puts the camera back at its start position.
                if (camera.Position.Z <= -23230 && Guide.IsTrialMode == true)
                {
                    controltrial = 200;
                    currentGameState = Game1.GameState.TRIAL;
                    camera.Position = new Vector3(0.0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                }
            }

            // Menu input is handled whether or not the gameplay block ran this frame.
            Updatemenuinput();

            // base.Update updates the registered components, such as the sky. UpdateWeapon then
            // runs after them.
            base.Update(gameTime);
            UpdateWeapon();
        }
    }
}
