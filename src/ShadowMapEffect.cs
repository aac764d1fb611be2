using Microsoft.Xna.Framework.Graphics;

namespace Combattanks2
{
    /// <summary>
    /// Hands out the two parameters of the shadow-mapping effect that DrawScene sets: the world
    /// matrix and the mesh texture.
    /// </summary>
    public class ShadowMapEffect
    {
        public EffectParameter mWorld;
        public EffectParameter MeshTexture;

        public ShadowMapEffect(Effect effect)
        {
            mWorld = effect.Parameters["mWorld"];
            MeshTexture = effect.Parameters["MeshTexture"];
        }
    }
}
