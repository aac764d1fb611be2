// Stand-in for XNA Game Studio 3.1: the graphics device, sprite batch, textures, fonts, models and
// effects that the game calls. No renderer: the back buffer is a list of what was drawn on it,
// each DrawString as "text (Colour)" and each sprite as "<asset name>", which Game.Run prints.
// Models, effects and render states are accepted and print nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SurfaceFormat { Color, Single, HalfSingle }
    public enum DeviceType { Hardware }
    public enum TextureUsage { Linear }
    public enum QueryUsages { None }
    public enum ResourceType { RenderTarget }
    public enum ShaderProfile { VS_1_1, PS_2_0 }
    public enum DepthFormat { Depth24 }
    public enum TextureAddressMode { Wrap, Border }
    public enum SpriteBlendMode { AlphaBlend, Additive }
    public enum SpriteSortMode { Deferred, Immediate, BackToFront }
    public enum SaveStateMode { SaveState }
    public enum SpriteEffects { None }

    public interface IGraphicsDeviceService
    {
        GraphicsDevice GraphicsDevice { get; }
    }

    public class DisplayMode
    {
        public SurfaceFormat Format
        {
            // Fixed at Color whatever the display uses, where XNA reports the adapter's actual
            // display format.
            get { return SurfaceFormat.Color; }
        }
    }

    public class GraphicsAdapter
    {
        public static readonly GraphicsAdapter DefaultAdapter = new GraphicsAdapter();

        public DisplayMode CurrentDisplayMode
        {
            get { return new DisplayMode(); }
        }

        /// <summary>With no hardware behind it, every format is taken.</summary>
        public bool CheckDeviceFormat(DeviceType deviceType, SurfaceFormat adapterFormat, TextureUsage usage,
            QueryUsages queryUsages, ResourceType resourceType, SurfaceFormat checkFormat)
        {
            return true;
        }
    }

    public class RenderState
    {
        public bool AlphaBlendEnable { get; set; }
        public bool AlphaTestEnable { get; set; }
        public bool DepthBufferEnable { get; set; }
        public bool DepthBufferWriteEnable { get; set; }
    }

    public class SamplerState
    {
        public TextureAddressMode AddressU { get; set; }
        public TextureAddressMode AddressV { get; set; }
        public TextureAddressMode AddressW { get; set; }
    }

    public class SamplerStateCollection
    {
        /// <summary>
        /// Holds one sampler state, so any index but 0 throws IndexOutOfRangeException here, unlike
        /// XNA, which keeps a state for each sampler stage.
        /// </summary>
        readonly SamplerState[] states = { new SamplerState() };

        public SamplerState this[int index]
        {
            get { return states[index]; }
        }
    }

    public class DepthStencilBuffer
    {
        /// <summary>
        /// The arguments are ignored and no depth surface is made, where XNA allocates one of the
        /// given size and format.
        /// </summary>
        public DepthStencilBuffer(GraphicsDevice graphicsDevice, int width, int height, DepthFormat format)
        {
        }
    }

    public class GraphicsDevice
    {
        readonly List<string> backBuffer = new List<string>();
        RenderTarget2D renderTarget;

        internal GraphicsDevice()
        {
            RenderState = new RenderState();
            SamplerStates = new SamplerStateCollection();
        }

        public RenderState RenderState { get; private set; }
        public SamplerStateCollection SamplerStates { get; private set; }
        public DepthStencilBuffer DepthStencilBuffer { get; set; }

        public void SetRenderTarget(int renderTargetIndex, RenderTarget2D renderTarget)
        {
            this.renderTarget = renderTarget;
        }

        /// <summary>
        /// Unlike XNA, this clears only the text back buffer and ignores the colour. While a render
        /// target is set, it clears nothing, and sprites drawn then are dropped.
        /// </summary>
        public void Clear(Color color)
        {
            if (renderTarget == null)
            {
                backBuffer.Clear();
            }
        }

        internal void Add(string item)
        {
            if (renderTarget == null)
            {
                backBuffer.Add(item);
            }
        }

        /// <summary>The back buffer in draw order, repeats of one sprite collapsed.</summary>
        internal string Screen()
        {
            StringBuilder screen = new StringBuilder();
            for (int i = 0; i < backBuffer.Count; i++)
            {
                int count = 1;
                while (backBuffer[i].StartsWith("<") && i + count < backBuffer.Count && backBuffer[i + count] == backBuffer[i])
                {
                    count++;
                }
                if (screen.Length > 0)
                {
                    screen.Append(" | ");
                }
                screen.Append(count > 1 ? backBuffer[i].TrimEnd('>') + " x" + count + ">" : backBuffer[i]);
                i += count - 1;
            }
            return screen.ToString();
        }
    }

    public class Texture2D
    {
        internal Texture2D(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class RenderTarget2D
    {
        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, SurfaceFormat format)
        {
        }

        /// <summary>
        /// Each call returns a new, empty texture named RenderTarget2D, unlike XNA, which returns
        /// what was drawn into the target.
        /// </summary>
        public Texture2D GetTexture()
        {
            return new Texture2D("RenderTarget2D");
        }
    }

    public class SpriteFont
    {
        internal SpriteFont(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class SpriteBatch
    {
        readonly GraphicsDevice graphicsDevice;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            this.graphicsDevice = graphicsDevice;
        }

        /// <summary>
        /// Begin and End do nothing, so each draw reaches the device at once, in call order, and
        /// sort and blend modes have no effect. XNA, except in Immediate mode, queues sprites until
        /// End and orders them by the sort mode.
        /// </summary>
        public void Begin(SpriteBlendMode blendMode)
        {
        }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            graphicsDevice.Add("<" + texture.Name + ">");
        }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation,
            Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            graphicsDevice.Add("<" + texture.Name + ">");
        }

        /// <summary>
        /// The font and position are ignored, and only the text and colour are recorded.
        /// </summary>
        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            graphicsDevice.Add(text + " (" + color + ")");
        }

        public void End()
        {
        }
    }

    public class EffectTechnique
    {
    }

    public class EffectParameter
    {
        public void SetValue(Matrix value)
        {
        }

        public void SetValue(Texture2D value)
        {
        }
    }

    public class EffectParameterCollection
    {
        /// <summary>A blank effect has no parameters: null for every name.</summary>
        public EffectParameter this[string name]
        {
            get { return null; }
        }
    }

    public class Effect
    {
        internal Effect()
        {
            Parameters = new EffectParameterCollection();
        }

        public EffectTechnique CurrentTechnique { get; set; }
        public EffectParameterCollection Parameters { get; private set; }
    }

    public class BasicEffect : Effect
    {
        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }
        public bool PreferPerPixelLighting { get; set; }
        public bool TextureEnabled { get; set; }

        public void EnableDefaultLighting()
        {
        }
    }

    public class ModelBone
    {
        internal ModelBone(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    public class ModelBoneCollection : ReadOnlyCollection<ModelBone>
    {
        internal ModelBoneCollection(IList<ModelBone> bones)
            : base(bones)
        {
        }
    }

    public class ModelMesh
    {
        internal ModelMesh(ModelBone parentBone, Effect effect)
        {
            ParentBone = parentBone;
            Effects = new ReadOnlyCollection<Effect>(new[] { effect });
        }

        public ModelBone ParentBone { get; private set; }
        public ReadOnlyCollection<Effect> Effects { get; private set; }

        /// <summary>No renderer: drawing a mesh shows nothing.</summary>
        public void Draw()
        {
        }
    }

    /// <summary>A blank model: one bone and one mesh holding one BasicEffect.</summary>
    public class Model
    {
        internal Model(string name)
        {
            Name = name;
            ModelBone root = new ModelBone(0);
            Bones = new ModelBoneCollection(new[] { root });
            Meshes = new ReadOnlyCollection<ModelMesh>(new[] { new ModelMesh(root, new BasicEffect()) });
        }

        public string Name { get; private set; }
        public ModelBoneCollection Bones { get; private set; }
        public ReadOnlyCollection<ModelMesh> Meshes { get; private set; }

        /// <summary>The blank model's one bone sits at the model's origin.</summary>
        public void CopyAbsoluteBoneTransformsTo(Matrix[] destinationBoneTransforms)
        {
            foreach (ModelBone bone in Bones)
            {
                destinationBoneTransforms[bone.Index] = Matrix.Identity;
            }
        }
    }
}
