/*
 * Runs the per-frame logic for level objects and the weapon model. UpdateEnemyShips passes each
 * pickup and hazard collection through UpdateGameObject, which respawns dead objects ahead of the
 * camera, moves live ones and reports when the camera takes one; the caller then applies that
 * collection's effect to score, lives, race time or camera speed. DrawGameObject renders one
 * object with the camera's view and projection.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Combattanks2
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private void UpdateWeapon()
        {
            // weaponTransforms must hold at least one element per bone of the weapon model, or XNA
            // throws.
            weapon.CopyAbsoluteBoneTransformsTo(weaponTransforms);
            weaponWorldMatrix =
                camera.WeaponWorldMatrix(WEAPON_X_OFFSET, WEAPON_Y_OFFSET, WEAPON_Z_OFFSET, WEAPON_SCALE);
        }

        /// <summary>
        /// Spawns, moves and collects the pickups and hazards of a level. Nothing happens outside
        /// the twelve LEVEL states.
        /// </summary>
        private void UpdateEnemyShips()
        {
            if (currentGameState != GameState.LEVEL00 && currentGameState != GameState.LEVEL01 && currentGameState != GameState.LEVEL02 && currentGameState != GameState.LEVEL03 && currentGameState != GameState.LEVEL04 && currentGameState != GameState.LEVEL05 && currentGameState != GameState.LEVEL06 && currentGameState != GameState.LEVEL07 && currentGameState != GameState.LEVEL08 && currentGameState != GameState.LEVEL09 && currentGameState != GameState.LEVEL10 && currentGameState != GameState.LEVEL11)
                return;

            // Treasures: one more on the HUD and 100 points.
            foreach (GameObject enemyShip in enemyShips)
            {
                // A collected object is marked dead inside UpdateGameObject, so it respawns at a
                // new random spot on the next frame rather than being removed.
                if (UpdateGameObject(enemyShip, shipMinPosition, shipMaxPosition))
                {
                    Treasures++;
                    Score += 100;
                    sound1instancia.Play();
                    particleEffect2.Trigger(new Vector2(640, 360));
                }
            }
            foreach (GameObject cronometer in Cronometers)
            {
                if (UpdateGameObject(cronometer, shipMinPosition, shipMaxPosition))
                {
                    // The bonus is random within the range: with 5 and 10 seconds and NextDouble
                    // giving 0.5, 7.5 seconds are added.
                    timerace += TimeSpan.FromSeconds(MathHelper.Lerp(mintimepos, maxtimepos, (float)r.NextDouble()));
                    sound2instancia.Play();
                    particleEffect3.Trigger(new Vector2(640, 360));
                }
            }
            foreach (GameObject cronometerneg in Cronometersneg)
            {
                if (UpdateGameObject(cronometerneg, shipMinPosition, shipMaxPosition))
                {
                    // Same draw as the positive clock, but subtracted from the race time.
                    timerace -= TimeSpan.FromSeconds(MathHelper.Lerp(mintimeneg, maxtimeneg, (float)r.NextDouble()));
                    sound1instancia.Play();
                }
            }
            // Durmientes are the hazard: a life lost, with fire and rumble.
            foreach (GameObject durmiente in Durmientes)
            {
                // Hazards use their own spawn box instead of the shared ship box.
                if (UpdateGameObject(durmiente, shipMinPositiondurmientes, shipMaxdurmientes))
                {
                    vidas--;
                    sound3instancia.Play();
                    particleEffect1.Trigger(new Vector2(640, 360));
                    // Assigned rather than added, so overlapping hits restart the rumble instead
                    // of stacking it.
                    controlvibration = 100;
                }
            }
            // The camera runs for minrun to maxrun seconds, counted in frames.
            foreach (GameObject run in Run)
            {
                if (UpdateGameObject(run, shipMinPosition, shipMaxPosition))
                {
                    // For example, minrun 2, maxrun 4 and NextDouble 0.25 give 2.5 seconds, so 150
                    // frames.
                    camera.controlaceleracion = (int)(MathHelper.Lerp(minrun, maxrun, (float)r.NextDouble()) * 60);
                    sound2instancia.Play();
                }
            }
            foreach (GameObject gameobject in life)
            {
                if (UpdateGameObject(gameobject, shipMinPosition, shipMaxPosition))
                {
                    vidas++;
                    sound1instancia.Play();
                }
            }
        }

        /// <summary>
        /// A dead object comes alive at a random point of its box, taken ahead of the camera; a
        /// live one moves toward the camera and dies behind it or beyond its box. Returns true when
        /// the camera takes it: within 40 units along X and Z, and not above eye height, so a jump
        /// passes over it.
        /// </summary>
        private bool UpdateGameObject(GameObject gameobject, Vector3 minPosition, Vector3 maxPosition)
        {
            if (!gameobject.alive)
            {
                gameobject.position = new Vector3(
                    MathHelper.Lerp(minPosition.X, maxPosition.X, (float)r.NextDouble()),
                    MathHelper.Lerp(minPosition.Y, maxPosition.Y, (float)r.NextDouble()),
                    camera.Position.Z + MathHelper.Lerp(minPosition.Z, maxPosition.Z, (float)r.NextDouble()));
                // Only Z gets a velocity, so X and Y stay fixed from spawn until death.
                gameobject.velocity = new Vector3(0, 0, MathHelper.Lerp(shipMinVelocity, shipMaxVelocity, (float)r.NextDouble()));
                gameobject.alive = true;
                // The spawn frame never reports a hit, even if the object appears on top of the
                // camera.
                return false;
            }
            // Velocity is added once per call with no elapsed-time scaling, so speed is in units
            // per frame.
            gameobject.position += gameobject.velocity;
            // Both bounds are relative to the current camera Z: the object dies once its offset
            // from the camera rises above zero or drops below maxPosition.Z.
            if (gameobject.position.Z > camera.Position.Z || gameobject.position.Z < camera.Position.Z + maxPosition.Z)
            {
                gameobject.alive = false;
                return false;
            }
            // The object's own Y is ignored; only the camera height is tested against the eye
            // height, over a 40-unit square in X and Z.
            if (Math.Abs(gameobject.position.X - camera.Position.X) <= 40 && Math.Abs(gameobject.position.Z - camera.Position.Z) <= 40 && camera.Position.Y <= CAMERA_PLAYER_EYE_HEIGHT)
            {
                gameobject.alive = false;
                return true;
            }
            return false;
        }

        private void DrawGameObject(GameObject gameobject)
        {
            // Every mesh effect is cast to BasicEffect, so models with any other effect type throw
            // here.
            foreach (ModelMesh m in gameobject.model.Meshes)
            {
                foreach (BasicEffect be in m.Effects)
                {
                    // Lighting and matrices are reset on each draw because a model's effects keep
                    // the values from whatever drew them last.
                    be.EnableDefaultLighting();
                    be.PreferPerPixelLighting = true;
                    // With XNA's row-vector order, the object is rotated first, then scaled, then
                    // moved into place.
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
