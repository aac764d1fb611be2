using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Combattanks2
{
    /// <summary>
    /// Draws the Models\SkyDome model centred on the shared camera. Game1 registers it hidden.
    /// </summary>
    public class SkyDome : DrawableGameComponent
    {
        Model model;

        FirstPersonCamera camera;

        /// <summary>
        /// The camera is kept by reference, so changes to it show up on the next draw.
        /// </summary>
        public SkyDome(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
        }

        protected override void LoadContent()
        {
            model = Game.Content.Load<Model>("Models\\SkyDome");
            base.LoadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            Matrix[] transforms = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(transforms);

            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    // The dome moves with the camera, so the player never reaches its edge.
                    effect.World = transforms[mesh.ParentBone.Index]
                        * Matrix.CreateTranslation(camera.Position);
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;
                }
                mesh.Draw();
            }

            base.Draw(gameTime);
        }
    }
}
