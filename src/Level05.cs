/*
 * Draws the level 5 model as a game component and takes its view and projection from a shared
 * first-person camera. The model is loaded once in the constructor and drawn each frame at the
 * origin with no rotation, using default lighting on every mesh effect. Initialize and Update add
 * nothing to the base class.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Combattanks2
{
    public class Level05 : DrawableGameComponent
    {
        Model model;

        FirstPersonCamera camera;

        /// <summary>
        /// The model is loaded from Models\\Nivel05 through the game's content manager during
        /// construction, so the content must be loadable at that point.
        /// </summary>
        public Level05(Game game, ref FirstPersonCamera camera)
            : base(game)
        {
            this.camera = camera;
            model = game.Content.Load<Model>("Models\\Nivel05");
        }

        public override void Initialize()
        {

            base.Initialize();
        }

        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // Position and rotation are fixed at zero, so each mesh's world matrix comes down to
            // its bone transform.
            Vector3 SpaceShipPosition = Vector3.Zero;

            float SpaceShipRotation=0;

            Matrix[] transforms = new Matrix[model.Bones.Count];
            // Absolute transforms place every mesh through its full chain of parent bones instead
            // of only its local offset.
            model.CopyAbsoluteBoneTransformsTo(transforms);
            
            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    
                    
                    effect.World = transforms[mesh.ParentBone.Index]
                        * Matrix.CreateRotationY(SpaceShipRotation)
                        * Matrix.CreateTranslation(SpaceShipPosition);

               
                   
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;
                }
                mesh.Draw();
            }
            
            base.Draw(gameTime);
        }
    }
}
