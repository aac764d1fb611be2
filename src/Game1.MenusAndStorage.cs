/*
 * Handles the front-end menus and the save data for the game class, plus two rendering helpers.
 * Updatemenuinput moves a highlighted entry through the lobby and option menus by switching alpha
 * fields between 255 and 180. Two cooldown fields make one press move one step. Saving and loading
 * each open a storage device selector from the Guide. The callback then writes or reads highscore1
 * and highlevel1 as two integers in a fixed file, and a failed load sends the game back to START.
 * CreateShadowMap draws the weapon into an off-screen target and keeps the result in shadowMap,
 * while DrawScene draws the terrain with a chosen effect technique.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Combattanks2
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private enum Dificultadjuego
        {
            Easy,
            Normal,
            Hard
        }

        /// <summary>
        /// States of the game held in currentGameState; within this file only LOBBY and OPCION1
        /// react to menu input, and a failed load sets START.
        /// </summary>
        public enum GameState
        {
            START,
            LEVEL_CHANGE,
            OPCION1, 
            OPCION2, 
            OPCION3, 
            END,
            LEVEL00,
            LEVEL01,
            LEVEL02,
            VIDEO1,
            LEVEL03,
            LEVEL04,
            LEVEL05,
            LEVEL06,
            LEVEL07,
            LEVEL08,
            LEVEL09,
            LEVEL10,
            LEVEL11,
            FINAL,
            ESTADISTICAS,
            LOBBY,
            MENU,
            HIGHSCORE,
            TRIAL,
            OTHER
            
        }

        //En esta enumeracion se lleva el estado de los niveles
        private enum controlniveles
        {
            Control,
            Cero,
            Primero,
            segundo,
            tercero,
            cuarto,
            quinto,
            sexto,
            septimo,
            octavo,
            noveno,
            decimo,
            final,
            load
        }

        /// <summary>
        /// Called once per update and applies at most one step per direction and menu. PRESIONABAJO
        /// and PRESIONARRIBA act as cooldowns: 50 means ready, a move sets them to 100, and each
        /// call then lowers them by 3. Traced: 100, 97, ..., 52, 49 takes 17 calls, and the next
        /// call lifts 49 to 50, so the next move is accepted on the 18th call after the last one.
        /// </summary>
        void Updatemenuinput()
        {
            // Any value at or below 50 is set to exactly 50, so the ready tests below can use an
            // exact match.
            if (PRESIONABAJO >= 51)
            {
                PRESIONABAJO -= 3;
            }
            else
            {
                if (PRESIONABAJO <= 50)
                {
                    PRESIONABAJO = 50;
                }
            }
            if (PRESIONARRIBA >= 51)
            {
                PRESIONARRIBA -= 3;
            }
            else
            {
                if (PRESIONARRIBA <= 50)
                {
                    PRESIONARRIBA = 50;
                }
            }

          
            // The test does not use i, so every pass gives the same answer; the break stops the
            // loop at the first pass that moves. Input comes from usuarioconectado's pad or the
            // keyboard Down key, and any negative left stick Y counts.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if ((currentGameState == GameState.LOBBY && PRESIONABAJO == 50) &&
                    ((GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed ||
                    (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0) ||
                    (Keyboard.GetState().IsKeyDown(Keys.Down)))))
                {

                    // When every lobby entry is dimmed at 180, the first Down press lights entry
                    // 15; after that Down cycles 15, 16, 18, 32, 33 and wraps back to 15.
                    if (mAlphaValue15 == 180 && mAlphaValue16 == 180 && mAlphaValue17 == 180 && mAlphaValue18 == 180 && mAlphaValue32 == 180 && mAlphaValue33 == 180)
                    {
                        mAlphaValue15 = 255;
                        PRESIONABAJO = 100;
                    }
                    else
                        if (mAlphaValue15 == 255)
                        {
                            mAlphaValue16 = 255;
                            mAlphaValue15 = 180;
                            PRESIONABAJO = 100;
                        }
                        else
                            if (mAlphaValue16 == 255)
                            {
                                mAlphaValue18 = 255;
                                mAlphaValue16 = 180;
                                PRESIONABAJO = 100;
                            }
                            else
                                if (mAlphaValue17 == 255)
                                {
                                    mAlphaValue18 = 255;
                                    mAlphaValue17 = 180;
                                    PRESIONABAJO = 100;
                                }
                                else
                                    if (mAlphaValue18 == 255)
                                    {
                                        mAlphaValue32 = 255;
                                        mAlphaValue18 = 180;
                                        PRESIONABAJO = 100;
                                    }
                                    else
                                        if (mAlphaValue32 == 255)
                                        {
                                            mAlphaValue33 = 255;
                                            mAlphaValue32 = 180;
                                            PRESIONABAJO = 100;
                                        }
                                        else
                                            if (mAlphaValue33 == 255)
                                            {
                                                mAlphaValue15 = 255;
                                                mAlphaValue33 = 180;
                                                PRESIONABAJO = 100;
                                            }
                    break;
                }
            }
          
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if ((currentGameState == GameState.LOBBY && PRESIONARRIBA == 50) &&
                    ((GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed ||
                    (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0) ||
                    (Keyboard.GetState().IsKeyDown(Keys.Up)))))
                {

                    // Up walks the lobby cycle backwards: 33, 32, 18, 16, 15 and wraps to 33. When
                    // nothing is at 255, no branch matches and PRESIONARRIBA stays at 50.
                    if (mAlphaValue33 == 255)
                    {
                        mAlphaValue32 = 255;
                        mAlphaValue33 = 180;
                        PRESIONARRIBA = 100;
                    }
                    else
                        if (mAlphaValue32 == 255)
                        {
                            mAlphaValue18 = 255;
                            mAlphaValue32 = 180;
                            PRESIONARRIBA = 100;
                        }
                        else
                            if (mAlphaValue18 == 255)
                            {
                                mAlphaValue16 = 255;
                                mAlphaValue18 = 180;
                                PRESIONARRIBA = 100;
                            }
                            else
                                if (mAlphaValue16 == 255)
                                {
                                    mAlphaValue15 = 255;
                                    mAlphaValue16 = 180;
                                    PRESIONARRIBA = 100;
                                }
                                else
                                    if (mAlphaValue15 == 255)
                                    {
                                        mAlphaValue33 = 255;
                                        mAlphaValue15 = 180;
                                        PRESIONARRIBA = 100;
                                    }
                    break;
                }
            }
           
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if ((currentGameState == GameState.OPCION1 && PRESIONABAJO == 50) &&
                    ((GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed ||
                    (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0) ||
                    (Keyboard.GetState().IsKeyDown(Keys.Down)))))
                {

                    // The option menu has three entries. If none is lit, Down lights 19 first,
                    // then cycles 19, 20, 21 and back to 19; key_Down_press is cleared on every
                    // move.
                    if (mAlphaValue19 == 180 && mAlphaValue20 == 180 && mAlphaValue21 == 180)
                    {
                        mAlphaValue19 = 255;
                        key_Down_press = false;
                        PRESIONABAJO = 100;
                    }
                    else
                        if (mAlphaValue19 == 255)
                        {
                            mAlphaValue20 = 255;
                            mAlphaValue19 = 180;
                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }
                        else
                            if (mAlphaValue20 == 255)
                            {
                                mAlphaValue21 = 255;
                                mAlphaValue20 = 180;
                                key_Down_press = false;
                                PRESIONABAJO = 100;
                            }
                            else
                                if (mAlphaValue21 == 255)
                                {
                                    mAlphaValue19 = 255;
                                    mAlphaValue21 = 180;
                                    key_Down_press = false;
                                    PRESIONABAJO = 100;
                                }
                    break;
                }
            }

          
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if ((currentGameState == GameState.OPCION1 && PRESIONARRIBA == 50) &&
                    ((GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed ||
                    (GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0) ||
                    (Keyboard.GetState().IsKeyDown(Keys.Up)))))
                {

                    // Up cycles the option entries 19, 21, 20 and back to 19. If none is at 255,
                    // nothing changes and the check runs again on the next call.
                    if (mAlphaValue19 == 255)
                    {
                        mAlphaValue21 = 255;
                        mAlphaValue19 = 180;
                        key_Up_press = false;
                        PRESIONARRIBA = 100;
                    }
                    else
                        if (mAlphaValue20 == 255)
                        {
                            mAlphaValue19 = 255;
                            mAlphaValue20 = 180;
                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }
                        else
                            if (mAlphaValue21 == 255)
                            {
                                mAlphaValue20 = 255;
                                mAlphaValue21 = 180;
                                key_Up_press = false;
                                PRESIONARRIBA = 100;
                            }

                    break;
                }
            }
        }

        /// <summary>
        /// Completes a message box request. The button the player chose is not needed.
        /// </summary>
        private void confirmwarning(IAsyncResult result)
        {
            // get the result back from the asynchronous message box request
            Guide.EndShowMessageBox(result);

        }
        /*Funciones de Guardado de Juego*/
        public void GuardaJuego()
        {
            // The selector is only requested while the Guide is hidden, because showing a second
            // Guide dialog while one is open throws; otherwise the save request is dropped.
            if (!Guide.IsVisible)
            {
                // device is cleared so that it only ever holds what the coming selector callback
                // returns.
                device = null;
                stateobj = "GetDevice for Player One";
                Guide.BeginShowStorageDeviceSelector(PlayerIndex.One,
                                                new AsyncCallback(GetDevice),
                                                stateobj);
            }
        }

        /// <summary>
        /// Callback for GuardaJuego's selector, run when the Guide closes; a null or disconnected
        /// device means nothing is written.
        /// </summary>
        private void GetDevice(IAsyncResult result)
        {
            // The chosen device is kept in the shared device field, which GuardaJuego and
            // AbreJuego both reset.
            device = Guide.EndShowStorageDeviceSelector(result);

            if ((device != null) && (device.IsConnected))
            {
                // A device removed or a write that fails drops this save instead of ending the
                // game from inside the callback.
                try
                {
                    SaveGameData(device);
                }
                catch
                { }

            }
        }

        /// <summary>
        /// Load counterpart of GuardaJuego, with the same Guide check and device reset, but its
        /// callback reads the save instead of writing it.
        /// </summary>
        public void AbreJuego()
        {
            if (!Guide.IsVisible)
            {
                device = null;
                Guide.BeginShowStorageDeviceSelector(PlayerIndex.One,
                                                new AsyncCallback(GetLoadingDevice),
                                                null);
            }
        }

        /// <summary>
        /// No try block is needed here because GetSavedData catches its own errors.
        /// </summary>
        private void GetLoadingDevice(IAsyncResult result)
        {
            device = Guide.EndShowStorageDeviceSelector(result);

            if ((device != null) && (device.IsConnected))
            {
                GetSavedData(device);

            }
        }

        /// <summary>
        /// Gets the saved data from the storage device.
        /// </summary>
        /// <param name="device">The storage device.</param>
        private void GetSavedData(StorageDevice device)
        {
            // Any exception from opening the container or reading the file lands in the catch
            // below. A missing file is not an error: the method returns and leaves highscore1 and
            // highlevel1 as they were.
            try
            {
                // Open a storage container
                using (StorageContainer container = device.OpenContainer("Extreme Ball"))
                {
                    // Get the path of the save game
                    string filename = Path.Combine(container.Path, "GameData.sav");

                    // Check to see whether the save exists
                    if (!File.Exists(filename))
                        return;

                    // Open the file

                    using (FileStream stream = new FileStream(filename, FileMode.Open))
                    {
                        // Reads two 32-bit integers in the order SaveGameData writes them, score
                        // then level, so 8 bytes. A shorter file throws and takes the error path.
                        using (BinaryReader reader = new BinaryReader(stream))
                        {
                            highscore1 = reader.ReadInt32();
                            highlevel1 = reader.ReadInt32();

                        }
                    }
                }

            }
            catch
            {
                // The message and the menu reset only happen while the Guide is free; if it is
                // already showing, the error is swallowed and nothing changes.
                if (!Guide.IsVisible)
                {
                	string msgBoxTitle = "Extreme Ball";
                    string msgBoxContent = "An error was encountered while reading from the Storage device. Your data will not be loaded or saved. You will now be returned to the Start menu";
                    string[] msgBoxButtons = { "Ok" };
                    Guide.BeginShowMessageBox(msgBoxTitle,
                                              msgBoxContent,
                                              msgBoxButtons,
                                              0,
                                              MessageBoxIcon.Alert,
                                              new AsyncCallback(confirmwarning),
                                              null);
                    // Returns to the start screen with lobby entry 15 lit and entries 16 to 18
                    // dimmed; lobbyarranque is set to 1000.
                    currentGameState = GameState.START;
                    lobbyarranque = 1000;
                               mAlphaValue15 = 255;
                    mAlphaValue16 = 180;
                    mAlphaValue17 = 180;
                    mAlphaValue18 = 180;
                    
                }


            }
        }


        /// <summary>
        /// Saves the game data to the storage device.
        /// </summary>
        /// <param name="device">The storage device.</param>
        private void SaveGameData(StorageDevice device)
        {
            // Open a storage container
            using (StorageContainer container = device.OpenContainer("Extreme Ball"))
            {
                // Get the path of the save game
                string filename = Path.Combine(container.Path, "GameData.sav");

                // Open the file, creating it if necessary
                using (FileStream stream = new FileStream(filename, FileMode.Create))
                {
                    // Write the data to the stream
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        // Writes score, then level, as 4-byte integers. This order, the container
                        // name and the file name must stay in step with GetSavedData.
                        // FileMode.Create replaces any earlier save.
                        writer.Write(highscore1);
                        writer.Write(highlevel1);

                    }
                }
            }
        }

        /// <summary>
        /// Renders the weapon model, lit and textured, into shadowRenderTarget with
        /// shadowDepthBuffer. It then restores the previous depth buffer and keeps the rendered
        /// texture in shadowMap for later draws.
        /// </summary>
        private void CreateShadowMap()
        {
            // save the old depth buffer
            GraphicsDevice.SetRenderTarget(0, shadowRenderTarget);
            // The current depth buffer is saved because the pass swaps in shadowDepthBuffer; if it
            // were not restored, later draws would keep using the shadow depth buffer.
            DepthStencilBuffer oldDepthBuffer = GraphicsDevice.DepthStencilBuffer;
            GraphicsDevice.DepthStencilBuffer = shadowDepthBuffer;
            // White fills the target wherever the weapon is not drawn.
            GraphicsDevice.Clear(Color.White);

            foreach (ModelMesh mesh in weapon.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.TextureEnabled = true;
                    effect.EnableDefaultLighting();
                    // Each mesh is placed by its parent bone's entry in weaponTransforms and then
                    // by weaponWorldMatrix, and is viewed through the same camera as the scene.
                    effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;
                    effect.View = camera.ViewMatrix;
                    effect.Projection = camera.ProjectionMatrix;
                }
                mesh.Draw();
            }
            //restore the old render target
            GraphicsDevice.SetRenderTarget(0, null);
            // Order matters here: the render target is unbound first, then the saved depth buffer
            // comes back, and only then is the target's texture taken.
            GraphicsDevice.DepthStencilBuffer = oldDepthBuffer;
            shadowMap = shadowRenderTarget.GetTexture();

        }

        /// <summary>
        /// Draws the terrain model with a technique the caller chooses, so one method serves
        /// different passes. The world matrix and texture are set once through MyEffect before the
        /// mesh loop. Each effect of each terrain mesh is switched to the technique before that
        /// mesh draws.
        /// </summary>
        private void DrawScene(EffectTechnique technique)
        {
            MyEffect.mWorld.SetValue(terrainWorld);
            MyEffect.MeshTexture.SetValue(terrainTex);
            foreach (ModelMesh mesh in terrain.Meshes)
            {
                foreach (Effect effect in mesh.Effects)
                {
                    effect.CurrentTechnique = technique;
                }
                mesh.Draw();
            }
        }
    }
}
