using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Combattanks2
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private void UpdateWeapon()
        {
            // Bone transforms are refreshed each update so the weapon's mesh parts stay placed
            // correctly.
            weapon.CopyAbsoluteBoneTransformsTo(weaponTransforms);
            weaponWorldMatrix =
                camera.WeaponWorldMatrix(0, -4, WEAPON_Z_OFFSET, WEAPON_SCALE);
        }

        private void DrawGameObject(GameObject gameobject)
        {
            foreach (ModelMesh m in gameobject.model.Meshes)
            {
                // The foreach cast assumes every effect on the mesh is a BasicEffect; a mesh using
                // any other effect type throws InvalidCastException here.
                foreach (BasicEffect be in m.Effects)
                {
                    be.EnableDefaultLighting();
                    be.PreferPerPixelLighting = true;
                    // XNA uses row vectors, so this rotates, then scales, then translates. The
                    // rotation happens about the model origin before the object is moved to its
                    // position.
                    be.World =
                        Matrix.CreateFromYawPitchRoll(gameobject.rotation.Y,
                                                      gameobject.rotation.X,
                                                      gameobject.rotation.Z) *
                        Matrix.CreateScale(gameobject.scale) *
                        Matrix.CreateTranslation(gameobject.position);
                    be.Projection = camera.ProjectionMatrix;
                    be.View = camera.ViewMatrix;
                }
                m.Draw();
            }
        }
    }
}
