// Small working replacement for the ProjectMercury particle engine: the renderer, which draws
// each live particle as a sprite of its emitter's texture through a SpriteBatch.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury.Renderers
{
    /// <summary>
    /// Particles of every emitter are drawn through one SpriteBatch, one Begin and End pair per
    /// emitter.
    /// </summary>
    public abstract class Renderer
    {
        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        public abstract void LoadContent(ContentManager content);

        public abstract void RenderEffect(ParticleEffect effect);
    }

    public class SpriteBatchRenderer : Renderer
    {
        SpriteBatch spriteBatch;

        public override void LoadContent(ContentManager content)
        {
            spriteBatch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
        }

        public override void RenderEffect(ParticleEffect effect)
        {
            foreach (Emitter emitter in effect)
            {
                spriteBatch.Begin(emitter.BlendMode == BlendMode.Additive ? SpriteBlendMode.Additive : SpriteBlendMode.AlphaBlend);
                foreach (Particle particle in emitter.Particles)
                {
                    Color colour = new Color(particle.Colour.X, particle.Colour.Y, particle.Colour.Z, particle.Opacity);
                    spriteBatch.Draw(emitter.ParticleTexture, particle.Position, null, colour, particle.Rotation,
                        new Vector2(0.5f, 0.5f), particle.Scale, SpriteEffects.None, 0);
                }
                spriteBatch.End();
            }
        }
    }
}
