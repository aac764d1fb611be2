/*
 * Holds the instance state of a game class derived from XNA's Game. The state covers tuning
 * constants for a first-person camera and a held weapon, shadow-map render resources, Mercury
 * particle renderers, per-level models, backgrounds and sounds, fonts, saved scores and arrays of
 * game objects. No logic runs here. Each field is a compile-time constant, a value type that
 * starts zeroed, or a reference that stays null until something assigns it. Only terrainWorld,
 * lightRotation and stateobj have initializers, so any other field read before assignment yields
 * null or zero rather than a usable resource.
 */
namespace Combattanks2
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Storage;
    using ProjectMercury;
    using ProjectMercury.Renderers;

    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Variables
        ////////////////// VARIABLES //////////////////
        //////////////// CONSTANTES ///////////////////
        private const int shadowMapWidthHeight = 2048;
        /// <summary>
        /// These weapon and camera values are const, so each reader gets the number inlined at
        /// compile time. Changing one means rebuilding every reader, and none of them can be tuned
        /// while the game runs.
        /// </summary>
        private const float WEAPON_SCALE = .08f;
        private const float WEAPON_X_OFFSET = 0.0f;
        private const float WEAPON_Y_OFFSET = -4.0f;
        private const float WEAPON_Z_OFFSET = 500.0f;
        private const float CAMERA_FOVX = 85f;
        private const float CAMERA_ZNEAR = .01f;
        private const float CAMERA_ZFAR = 2048f;
        private const float CAMERA_PLAYER_EYE_HEIGHT = 110.0f;
        private const float CAMERA_ACCELERATION_X = 800f;
        private const float CAMERA_ACCELERATION_Y = 800f;
        private const float CAMERA_ACCELERATION_Z = 800f;
        private const float CAMERA_VELOCITY_X = 200f;
        private const float CAMERA_VELOCITY_Y = 200f;
        private const float CAMERA_VELOCITY_Z = 200f;
        private const float CAMERA_RUNNING_MULTIPLIER = 2f;
        private const float CAMERA_RUNNING_JUMP_MULTIPLIER = 1.5f;
        private const float CAMERA_BOUNDS_PADDING = 30f;

        ////////////////// shadow mapping y avatares //////////////////

        private AvatarDescription avatarDescription;
        /// <summary>
        /// The avatar description, renderer and animation types come from the GamerServices
        /// namespace, and all three stay null until created.
        /// </summary>
        private AvatarRenderer avatarRenderer;

        private AvatarAnimation avatarAnimation;

        // Variables shadowmapping
        private RenderTarget2D shadowRenderTarget;
        /// <summary>
        /// In the XNA API that still has DepthStencilBuffer, a render target carries no depth
        /// buffer of its own. One is held beside the target, and it must be at least as large as
        /// the target to be bound with it.
        /// </summary>
        private DepthStencilBuffer shadowDepthBuffer;

        Texture2D shadowMap;

        /// <summary>
        /// Matrix is a struct whose default is all zeros, not identity. Until world and worldMatrix
        /// are assigned, transforming by them collapses every vertex to the origin.
        /// </summary>
        Matrix world;

        Vector3 LightPos;
        Effect efecto;
        Matrix worldMatrix;
        ShadowMapEffect MyEffect;

        // Variables Set camera.
        Model terrain;
        /// <summary>
        /// Unlike the other matrices, this one starts as Identity, so the terrain sits
        /// untransformed at the origin even before any placement is set.
        /// </summary>
        Matrix terrainWorld = Matrix.Identity;
        Texture2D terrainTex;

        /// <summary>
        /// A default BoundingSphere has a zero center and a radius of 0, so intersection tests
        /// against it only hit the origin until it is assigned.
        /// </summary>
        BoundingSphere bounds;
        Model sphere;
        Matrix sphereWorld;
        Texture2D lightTex;

        Matrix view;
        Matrix projection;
        Matrix[] transitionTransforms;
        Matrix[] shadowTransforms;
        /// <summary>
        /// A default Plane has a zero normal and a D of 0, which is degenerate until a real plane
        /// is stored.
        /// </summary>
        Plane plane;
        /// <summary>
        /// The explicit 0f equals the default float value, so the initializer changes no behavior.
        /// </summary>
        float lightRotation = 0f;

        Model floor;

        ////////////////// PARTICULAS //////////////////

        // Object used to render particles. 
        private Renderer particleRenderer;
        /// <summary>
        /// Each Renderer is paired with the ParticleEffect that has the same suffix, and the
        /// concrete renderer type is chosen when the field is assigned.
        /// </summary>
        private ParticleEffect particleEffect;
        
        // Fire
        private Renderer particleRenderer1;
        private ParticleEffect particleEffect1;
        
        // Fire Tank
        private Renderer particleRenderer2;
        private ParticleEffect particleEffect2;

        // Smoke
        private Renderer particleRenderer3;
        private ParticleEffect particleEffect3;



        ////////////////// Sonidos //////////////////

        private SoundEffect nivel00sound; 
        /// <summary>
        /// A SoundEffect holds loaded audio data, while a SoundEffectInstance is one playable voice
        /// with its own play state, volume and looping. Each level keeps one of each.
        /// </summary>
        private SoundEffectInstance nivel00soundinstance;

        private SoundEffect nivel01sound;
        private SoundEffectInstance nivel01soundinstance;

        private SoundEffect nivel02sound;
        private SoundEffectInstance nivel02soundinstance;

        private SoundEffect nivel03sound;
        private SoundEffectInstance nivel03soundinstance;

        private SoundEffect nivel04sound;
        private SoundEffectInstance nivel04soundinstance;

        private SoundEffect nivel05sound;
        private SoundEffectInstance nivel05soundinstance;

        private SoundEffect nivel06sound;
        private SoundEffectInstance nivel06soundinstance;

        private SoundEffect nivel07sound;
        private SoundEffectInstance nivel07soundinstance;

        private SoundEffect nivel08sound;
        private SoundEffectInstance nivel08soundinstance;

        private SoundEffect nivel09sound;
        private SoundEffectInstance nivel09soundinstance;

        private SoundEffect nivel10sound;       
        private SoundEffectInstance nivel10soundinstance;

        private SoundEffect nivel11sound;        
        private SoundEffectInstance nivel11soundinstance;

        private SoundEffect sound1;
        private SoundEffect sound2;
        private SoundEffect sound3;
        private SoundEffect sound4;

        /// <summary>
        /// These four instances pair with sound1 to sound4 by number, in the same effect-and-voice
        /// split as the level sounds.
        /// </summary>
        private SoundEffectInstance sound1instancia;
        private SoundEffectInstance sound2instancia;
        private SoundEffectInstance sound3instancia;
        private SoundEffectInstance sound4instancia;

        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        ////////////////// MODELOS //////////////////

        //Models
        private Model Nivel00;
        /// <summary>
        /// Twelve level models run from Nivel00 to Nivel11, while the background textures run from
        /// fondolevel01 to fondolevel12, so the two series are numbered one apart.
        /// </summary>
        private Model Nivel01;
        private Model Nivel02;
        private Model Nivel03;
        private Model Nivel04;
        private Model Nivel05;
        private Model Nivel06;
        private Model Nivel07;
        private Model Nivel08;
        private Model Nivel09;
        private Model Nivel10;
        private Model Nivel11;
        ////////////////// MEMORY CARD //////////////////

        // StorageContainer info
        private StorageDevice device;
        /// <summary>
        /// The explicit null equals the default. The storage device above also stays null until one
        /// is obtained.
        /// </summary>
        private object stateobj = null;

        // The sprites.
        private SpriteFont spriteloading;

        //Fonts
        private SpriteFont fontime;

        // Texture
        private Texture2D help1;
        private SpriteFont letrajuegos;

        //Levels and statistics of games
        private int highscore1;
        /// <summary>
        /// Both counters start at 0 until values are loaded or earned.
        /// </summary>
        private int highlevel1;

        //Variables Time y Dificultad
        private System.TimeSpan timetemp;

        ////////////////// BACKGROUND GAME //////////////////
        
        private Texture2D backgroundhelp;
        private Texture2D FONDOSKY;
        private Texture2D fondolevel01;
        private Texture2D fondolevel02;
        private Texture2D fondolevel03;
        private Texture2D fondolevel04;
        private Texture2D fondolevel05;
        private TexLevel05 Textlevel05;
        private Texture2D fondolevel06;
        private Texture2D fondolevel07;
        private Texture2D fondolevel08;
        private Texture2D fondolevel09;
        private Texture2D fondolevel10;
        private Texture2D fondolevel11;
        private Texture2D fondolevel12;

        private SpriteFont Estadisticas1;
        private SpriteFont Estadisticas2;
        private Texture2D backgroundlobby;

        //SpriteFont
        private SpriteFont spritefontstart;
        private SpriteFont spritefontmenu;

        //Background
        private Texture2D background;

        //Sonido data
        public PlayerIndex usuarioconectado;
        private SoundEffectInstance sonidomenuinstancia;
        private SoundEffect sonidomenu;
        

        ////////////////// LAPS //////////////////
        private System.TimeSpan timerace;
        private SpriteFont Puntaje;

        //Variables to draw Texture
        private Texture2D help;
        private Texture2D othergames;
        
        ////////////////// CLASES / GAME OBJETS //////////////////

       
        //Variables del Weapon
        Model weapon;
        /// <summary>
        /// The transform array is null until allocated, and the weapon's world matrix is all zeros
        /// until assigned.
        /// </summary>
        Matrix[] weaponTransforms;
        Matrix weaponWorldMatrix;

        // Variables FPC Set camera.
        FirstPersonCamera camera;

        ////////////////// ShadowMapping //////////////////
        
        private bool enableColorMap;
       

        ////////////////// GAME OBJETOS //////////////////
        GameObject[] enemyShips;
        /// <summary>
        /// These GameObject arrays are null until allocated, so reading Length or an element before
        /// then throws a NullReferenceException.
        /// </summary>
        GameObject[] Cronometers;
        GameObject[] Durmientes;
        GameObject[] Cronometersneg;

        GameObject[] Run;
        GameObject[] life;

        ////////////////// SKYDOME //////////////////

        SkyDome sky;
        /// <summary>
        /// The dome model and its effect start null, as does the SkyDome object above them.
        /// </summary>
        Model domeModel;
        Effect domeEffect;  

        
        #endregion
    }
}
