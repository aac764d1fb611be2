using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using ProjectMercury;
using Microsoft.Xna.Framework.Storage;
using System.IO.IsolatedStorage;


namespace Combattanks2
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        #region keyboardss



            private void ProcessKeyboard()
            {


                // Pad that triggered the latest block. Blocks overwrite it as they fire; its value
                // is read only for the signed-in gamer lookups and the Marketplace call, so
                // starting at One matters only if none of the blocks that set it has fired first.
                PlayerIndex usuario = PlayerIndex.One;

                // Assigned from Gamer.SignedInGamers just before each read, so it never carries a
                // profile from one block into another.
                SignedInGamer gamerconectado;

                // One keyboard snapshot serves both the Escape check and every later Keys.A test,
                // so all keyboard decisions in this call agree with each other.
                KeyboardState stateteclado = Keyboard.GetState();
                // Exit only requests shutdown; nothing returns here, so the rest of the method
                // still runs for this call.
                if (stateteclado.IsKeyDown(Keys.Escape))
                    this.Exit();



                for (int controlloby = 0; controlloby <= 3; controlloby++)
                    if ((GamePad.GetState((PlayerIndex)controlloby).Buttons.Start == ButtonState.Pressed) && (lobbyarranque >= 1000))
                    {
                        // The pad that pressed Start becomes the owner of the session:
                        // usuarioconectado is the pad that most later menu and pause checks read.
                        usuario = (PlayerIndex)controlloby;
                        usuarioconectado = (PlayerIndex)controlloby;
                        // The SignedInGamers indexer yields null when no profile is signed in on
                        // that pad, which sends control to the sign-in branch below.
                        gamerconectado = Gamer.SignedInGamers[usuario];


                        if (gamerconectado != null)
                        {
                            currentGameState = GameState.LOBBY;
                            nivel04soundinstance.Play();

                            if (!Guide.IsVisible && (device == null || !device.IsConnected))
                            {
                                device = null;
                                stateobj = "GetDevice for Player One";
                                Guide.BeginShowStorageDeviceSelector(
                                   usuarioconectado,
                                   new AsyncCallback(GetLoadingDevice), null);
                            }



                            // Dropping below 1000 disarms the Start check above, so a held Start
                            // does not restart this block on the next frame.
                            lobbyarranque = 500;

                            sonidomenuinstancia.Play();


                            controlmenuopcion1 = 100;
                            controlmenuopcion = 100;
                            mAlphaValue23 = 180;
                            controlpause9 = 100;

                            // Clears all three pause flags in case the previous session ended
                            // while paused.
                            paused = false;
                            pausedForGuide = false;
                            menupause = false;
                            mAlphaValue15 = 255;

                            sonidomenuinstancia.Play();
                            controlpause8 = 100;
                            controlarranquestorage = 200;
                        }
                        else if (!Guide.IsVisible)
                        {
                            // Asks for a single profile; a later Start press repeats the check
                            // once someone has signed in. While the Guide shows, a second request
                            // would throw, so Start held on or pressed on another pad waits.
                            Guide.ShowSignIn(1, false);
                        }
                    }

                // X on any pad, in the lobby and with the Guide hidden, asks for a storage device
                // again. This is the way to choose one if the Start path skipped the selector or
                // the device was removed.
                for (int signcontrol = 0; signcontrol <= 3; signcontrol++)

                    if (GamePad.GetState((PlayerIndex)signcontrol).Buttons.X == ButtonState.Pressed && currentGameState == GameState.LOBBY && !Guide.IsVisible)
                    {
                        // A device that is already held, connected or not, makes X do nothing
                        // here.
                        if (device != null)
                        { }

                        else
                        {
                            // The pad that pressed X takes over as usuarioconectado, so from here
                            // on the lobby answers to that pad rather than the one that pressed
                            // Start.
                            usuario = (PlayerIndex)signcontrol;
                            usuarioconectado = (PlayerIndex)signcontrol;


                            device = null;
                            stateobj = "GetDevice for Player One";
                            // Any exception from the request is discarded. The selector simply
                            // does not appear, and X can be pressed again on a later frame.
                            try
                            {
                                Guide.BeginShowStorageDeviceSelector(
                                      usuarioconectado,
                                      new AsyncCallback(GetLoadingDevice), stateobj);
                            }
                            catch
                            { }

                        }
                    }

                for (int control1 = 0; control1 <= 3; control1++)
                    if (GamePad.GetState((PlayerIndex)control1).Buttons.B == ButtonState.Pressed && controltrial == 200)
                    {
                        usuario = (PlayerIndex)control1;
                        usuarioconectado = (PlayerIndex)control1;
                        currentGameState = GameState.LOBBY;
                        controlmenuopcion = 100;
                        mAlphaValue15 = 255;
                        mAlphaValue16 = 180;
                        mAlphaValue17 = 180;
                        mAlphaValue18 = 180;
                        mAlphaValue19 = 255;
                        mAlphaValue20 = 180;
                        mAlphaValue21 = 180;
                        mAlphaValue32 = 180;




                    }


                // The test reads usuarioconectado and the keyboard on every pass, not the loop's
                // pad. Once it succeeds, the state change to OPCION1 makes the other three passes
                // fail.
                for (int control = 0; control <= 3; control++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed ||
                        (stateteclado.IsKeyDown(Keys.A)))

                        if (currentGameState == GameState.LOBBY && mAlphaValue15 == 255 && controlmenuopcion1 == 200 && controlstorage == 100)
                        {
                            // A connected device, or the Guide being on screen, lets the game
                            // start. Otherwise the player is sent back to the title screen with a
                            // warning.
                            if (Guide.IsVisible || device.IsConnected)
                            {
                                usuario = usuarioconectado;
                                currentGameState = GameState.OPCION1;
                                mAlphaValue19 = 255;
                                // A fresh game starts at level 1 with zero score and treasures.
                                // controllevel is set to 100, so the first advance from the
                                // statistics screen goes to LEVEL00.
                                level = 1;
                                Score = 0;
                                Treasures = 0;
                                controllevel = 100;
                                camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                                // Hands the camera state back to its defaults: eye-height position
                                // and the first controlniveles value.
                                currentcontrolniveles = Game1.controlniveles.Cero;
                                sonidomenuinstancia.Play();

                                camera.controleje = 200;
                            }
                            else
                            {
                                try
                                {

                                    // The message box opens asynchronously and its result goes to
                                    // confirmwarning.
                                    Guide.BeginShowMessageBox("Extreme Ball", "The Storage device has been disconnected. You will now be returned to the Start menu", new string[] { "Ok" }, 0, MessageBoxIcon.Alert, new AsyncCallback(confirmwarning), null);
                                    currentGameState = GameState.START;
                                    lobbyarranque = 1000;
                                }
                                catch
                                { }

                            }

                        }

                for (int control2 = 0; control2 <= 3; control2++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed &&
                       (currentGameState == GameState.LOBBY && mAlphaValue18 == 255 && controlstorage == 100))
                    {
                        usuario = usuarioconectado;
                        sonidomenuinstancia.Play();
                        currentGameState = GameState.OPCION3;
                    }

                for (int control3 = 0; control3 <= 3; control3++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed &&
                       currentGameState == GameState.LOBBY && mAlphaValue32 == 255 && controlstorage == 100)
                    {
                        usuario = usuarioconectado;
                        sonidomenuinstancia.Play();
                        currentGameState = GameState.OTHER;
                    }

                // Right on stick or D-pad moves OPCION3 from controlhelp 100 to 200. Once it reads
                // 200, the remaining passes and later frames fail this test, so holding right does
                // not replay the sound.
                for (int control4 = 0; control4 <= 3; control4++)
                    if ((GamePad.GetState(usuarioconectado).ThumbSticks.Left.X > 0 ||
                        GamePad.GetState(usuarioconectado).DPad.Right == ButtonState.Pressed) && currentGameState == GameState.OPCION3 && controlhelp == 100)
                    {
                        usuario = usuarioconectado;
                        sonidomenuinstancia.Play();
                        controlhelp = 200;



                    }

                // Left moves controlhelp back from 200 to 100. Only one of the two directions can
                // hold for a single stick X value, so the two loops never fire together.
                for (int control5 = 0; control5 <= 3; control5++)
                    if ((GamePad.GetState(usuarioconectado).ThumbSticks.Left.X < 0
                         || GamePad.GetState(usuarioconectado).DPad.Left == ButtonState.Pressed) && currentGameState == GameState.OPCION3 && controlhelp == 200)
                    {
                        usuario = usuarioconectado;
                        sonidomenuinstancia.Play();
                        controlhelp = 100;


                    }

                // The item with mAlphaValue33 quits the game from the lobby.
                for (int control6 = 0; control6 <= 3; control6++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed &&
                        (currentGameState == GameState.LOBBY && mAlphaValue33 == 255 && controlstorage == 100))
                    {
                        usuario = usuarioconectado;
                        sonidomenuinstancia.Play();
                        this.Exit();
                    }

                // In trial mode, the item with mAlphaValue16 is a purchase entry that any of the
                // four pads may press. The Marketplace opens for that pad only when its profile is
                // signed in to Live. Otherwise, while the Guide is hidden, a message box explains
                // the requirement.
                for (int controlmarket = 0; controlmarket <= 3; controlmarket++)
                    if (GamePad.GetState((PlayerIndex)controlmarket).Buttons.A == ButtonState.Pressed &&
                        (currentGameState == GameState.LOBBY && mAlphaValue16 == 255 && Guide.IsTrialMode))
                    {
                        usuario = (PlayerIndex)controlmarket;
                        gamerconectado = Gamer.SignedInGamers[usuario];
                        sonidomenuinstancia.Play();
                        if (gamerconectado != null && gamerconectado.IsSignedInToLive)
                        {
                            Guide.ShowMarketplace((PlayerIndex)controlmarket);
                        }
                        else
                        {
                            if (!Guide.IsVisible)

                                Guide.BeginShowMessageBox("Extreme Ball", "You must sign In with a live profile that is allowed to purchase content", new string[] { "Ok" }, 0, MessageBoxIcon.Alert, new AsyncCallback(confirmwarning), null);

                        }

                    }


                // Without trial mode, the same mAlphaValue16 item leads to the high score screen
                // instead. IsTrialMode decides which of the two loops can fire.
                for (int controlmarket1 = 0; controlmarket1 <= 3; controlmarket1++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed &&
                        (currentGameState == GameState.LOBBY && mAlphaValue16 == 255 && !Guide.IsTrialMode))
                    {
                        usuario = usuarioconectado;
                        currentGameState = GameState.HIGHSCORE;
                        sonidomenuinstancia.Play();

                    }






                for (int control8 = 0; control8 <= 3; control8++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed ||
                        (stateteclado.IsKeyDown(Keys.A)))
                        if (currentGameState == GameState.OPCION1 && mAlphaValue19 == 255 && controlmenuopcion == 200)
                        {
                            {
                                usuario = usuarioconectado;
                                sonidomenuinstancia.Play();
                                currentGameState = GameState.LEVEL05;
                                controlmusica = 200;

                                currentdificultadjuego = Dificultadjuego.Easy;
                                mAlphaValue19 = 255;
                                paused = false;
                                // Easy gives 7 lives, Normal 5 and Hard 3. Each later advance from
                                // the statistics screen adds one.
                                vidas = 7;
                                controlmenuopcion = 100;
                                numEnemyShips = 5;
                                numcronometers = 3;
                                numdurmientes = 3;
                                sonidomenuinstancia.Play();
                                numrun = 3;
                                camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                                // The first race timer is 40 seconds for Easy, 30 for Normal and
                                // 25 for Hard.
                                timerace = new TimeSpan(0, 0, 40);
                                // Speed range for enemy ships: 1 to 2 on Easy, 4 to 5 on Normal, 7
                                // to 10 on Hard. The range is doubled each time the level chain
                                // wraps at controllevel 1200.
                                shipMinVelocity = 1;
                                shipMaxVelocity = 2;
                                nivel04soundinstance.Stop();
                                // This replaces the 3 assigned above, so Easy builds 2 Durmientes.
                                // Normal likewise ends with 3 and Hard with 4.
                                numdurmientes = 2;
                                // The array is rebuilt whenever the count changes, so its length
                                // always matches numdurmientes for code that loops over it.
                                // Content.Load returns the cached asset on repeated calls with the
                                // same name, so every entry shares one loaded model.
                                Durmientes = new GameObject[numdurmientes];
                                for (int in1 = 0; in1 < numdurmientes; in1++)
                                {
                                    Durmientes[in1] = new GameObject();
                                    Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                    Durmientes[in1].scale = 0.7f;

                                    // Each instance is rotated a quarter turn, minus pi over 2
                                    // about the X axis, and scaled to 0.7.
                                    Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                                }

                            }
                        }

                // Normal difficulty checks only that mAlphaValue20 is highlighted. Setting it back
                // to 180, together with the state change, keeps the later passes of this loop from
                // firing again.
                for (int control9 = 0; control9 <= 3; control9++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed ||
                        (stateteclado.IsKeyDown(Keys.A)))

                        if (currentGameState == GameState.OPCION1 && mAlphaValue20 == 255)
                        {

                            {
                                usuario = usuarioconectado;
                                sonidomenuinstancia.Play();
                                currentGameState = GameState.LEVEL05;
                                controlmusica = 200;

                                currentdificultadjuego = Dificultadjuego.Normal;
                                mAlphaValue20 = 180;
                                numEnemyShips = 5;
                                numcronometers = 1;
                                vidas = 5;
                                numdurmientes = 5;
                                sonidomenuinstancia.Play();
                                numrun = 2;
                                paused = false;
                                camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                                timerace = new TimeSpan(0, 0, 30);
                                shipMinVelocity = 4;
                                shipMaxVelocity = 5;
                                nivel04soundinstance.Stop();
                                numdurmientes = 3;
                                Durmientes = new GameObject[numdurmientes];
                                for (int in1 = 0; in1 < numdurmientes; in1++)
                                {
                                    Durmientes[in1] = new GameObject();
                                    Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                    Durmientes[in1].scale = 0.7f;

                                    Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                                }

                            }
                        }

                // Hard difficulty. Setting mAlphaValue21 to 180 and leaving OPCION1 stop the
                // remaining passes.
                for (int control10 = 0; control10 <= 3; control10++)
                    if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed ||
                        (stateteclado.IsKeyDown(Keys.A)))
                        if (currentGameState == GameState.OPCION1 && mAlphaValue21 == 255)
                        {

                            {
                                usuario = usuarioconectado;
                                sonidomenuinstancia.Play();
                                currentGameState = GameState.LEVEL05;
                                controlmusica = 200;


                                currentdificultadjuego = Dificultadjuego.Hard;

                                mAlphaValue21 = 180;
                                numEnemyShips = 5;
                                numcronometers = 1;
                                numdurmientes = 9;
                                vidas = 3;
                                sonidomenuinstancia.Play();
                                numrun = 1;
                                paused = false;
                                camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                                timerace = new TimeSpan(0, 0, 25);
                                shipMinVelocity = 7;
                                shipMaxVelocity = 10;
                                nivel04soundinstance.Stop();
                                // The 9 above is replaced here, so Hard starts with 4 Durmientes.
                                numdurmientes = 4;
                                Durmientes = new GameObject[numdurmientes];
                                for (int in1 = 0; in1 < numdurmientes; in1++)
                                {
                                    Durmientes[in1] = new GameObject();
                                    Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                    Durmientes[in1].scale = 0.7f;

                                    Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                                }

                            }
                        }
                for (int control20 = 0; control20 <= 3; control20++)
                    if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && (currentGameState == GameState.OPCION1 || currentGameState == GameState.HIGHSCORE ||
                        currentGameState == GameState.OTHER))
                    {
                        usuario = usuarioconectado;
                        currentGameState = GameState.LOBBY;
                        controlmenuopcion = 100;
                        mAlphaValue15 = 255;
                        mAlphaValue16 = 180;
                        mAlphaValue17 = 180;
                        mAlphaValue18 = 180;
                        mAlphaValue19 = 255;
                        mAlphaValue20 = 180;
                        mAlphaValue21 = 180;
                        mAlphaValue32 = 180;




                    }

                // B leaves OPCION2. The break ends the loop after the first pass, so the body runs
                // once.
                for (int control11 = 0; control11 <= 3; control11++)
                    if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.OPCION2)
                    {
                        usuario = usuarioconectado;
                        currentGameState = GameState.LOBBY;
                        controlmenuopcion = 100;
                        mAlphaValue15 = 255;
                        mAlphaValue16 = 180;
                        mAlphaValue17 = 180;
                        mAlphaValue18 = 180;
                        mAlphaValue19 = 255;
                        mAlphaValue20 = 180;
                        mAlphaValue21 = 180;
                        break;


                    }

                // B leaves OPCION3 and resets controlhelp to 100, so the screen opens on its first
                // page next time.
                for (int playercontrol12 = 0; playercontrol12 <= 3; playercontrol12++)
                    if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.OPCION3)
                    {
                        usuario = usuarioconectado;
                        currentGameState = GameState.LOBBY;
                        controlmenuopcion = 100;
                        mAlphaValue15 = 255;
                        mAlphaValue16 = 180;
                        mAlphaValue17 = 180;
                        mAlphaValue18 = 180;
                        mAlphaValue32 = 180;
                        mAlphaValue20 = 180;
                        mAlphaValue21 = 180;
                        controlhelp = 100;
                        break;


                    }
                // A on the statistics screen starts the next level, outside trial mode. There is
                // no pad loop here, so at most one branch fires per call. controllevel selects it:
                // 100 through 500 go to LEVEL00 through LEVEL04, 600 through 1100 go to LEVEL06
                // through LEVEL11, and 1200 goes to LEVEL05.
                if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed ||
                    (stateteclado.IsKeyDown(Keys.A)))

                    if (currentGameState == GameState.ESTADISTICAS && !Guide.IsTrialMode)
                    {
                        // Each branch raises controllevel by 100 before this call ends, and the
                        // else if chain stops the next branch from also matching in the same call.
                        if (controllevel == 100)
                        {
                            currentGameState = GameState.LEVEL00;
                            controlmusica = 200;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            // level counts every advance, while controllevel selects the scene.
                            // level keeps growing after controllevel wraps.
                            level = level + 1;
                            // Every advance resets the race timer from the difficulty chosen
                            // earlier: 40 seconds for Easy, 30 for Normal and 20 for anything
                            // else.
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);


                            // Progress is saved only when the device is present and still
                            // connected, after level and controllevel have already moved on. In
                            // this branch vidas is raised after the save call, while the branches
                            // below raise it before.
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }

                            vidas++;

                        }

                        else if (controllevel == 200)
                        {
                            // controllevel 200 goes to LEVEL01, with the same timer, extra life
                            // and save steps as the branch above.
                            currentGameState = GameState.LEVEL01;
                            controlmusica = 200;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            level = level + 1;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            vidas++;
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }
                        }


                        else if (controllevel == 300)
                        {
                            // controllevel 300 goes to LEVEL02. Up to LEVEL04 the enemy counts and
                            // Durmientes stay as the difficulty set them.
                            currentGameState = GameState.LEVEL02;
                            controlmusica = 200;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            level = level + 1;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            vidas++;
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }


                        }


                        else if (controllevel == 400)
                        {
                            // controllevel 400 goes to LEVEL03.
                            currentGameState = GameState.LEVEL03;
                            controlmusica = 200;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            level = level + 1;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            vidas++;
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }

                        }


                        else if (controllevel == 500)
                        {
                            // controllevel 500 goes to LEVEL04, the last advance that keeps enemy
                            // numbers and spawn bounds unchanged.
                            currentGameState = GameState.LEVEL04;
                            controlmusica = 200;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            level = level + 1;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            vidas++;
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }

                        }


                        else if (controllevel == 600)
                        {
                            // From controllevel 600 on, each advance also makes the level harder.
                            // Spawn bounds are reset, two enemy ships are added and the Durmientes
                            // are rebuilt. Starting from 5 ships, LEVEL06 has 7, LEVEL07 has 9 and
                            // so on up to 19 on the wrap to LEVEL05.
                            currentGameState = GameState.LEVEL06;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            // Enemy ships spawn between these corners: X from -170 to 170 and Z
                            // from -1000 to -1500, at height 62. Durmientes use the same box at
                            // height 60.
                            shipMinPosition = new Vector3(-170, 62, -1000);
                            shipMaxPosition = new Vector3(170, 62, -1500);
                            shipMinPositiondurmientes = new Vector3(-170, 60, -1000);
                            shipMaxdurmientes = new Vector3(170, 60, -1500);


                            level++;
                            numEnemyShips = numEnemyShips + 2;
                            numcronometers = 1;
                            // The cap applies only when the count is already 9 or more. Easy's 2
                            // therefore becomes 5, 8, 11 and then 9 across the advances from
                            // LEVEL06 on, and Hard's 4 becomes 7, 10 and then 9.
                            if (numdurmientes < 9)
                                numdurmientes = numdurmientes + 3;
                            else
                                numdurmientes = 9;

                            // A new array of the new length replaces the old one, with fresh
                            // GameObjects built the same way as at the difficulty choice.
                            Durmientes = new GameObject[numdurmientes];
                            for (int in1 = 0; in1 < numdurmientes; in1++)
                            {
                                Durmientes[in1] = new GameObject();
                                Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                Durmientes[in1].scale = 0.7f;

                                Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                            }

                            // numrun drops to 1 from here on, whatever the difficulty gave at the
                            // start (3, 2 or 1).
                            numrun = 1;
                            controlmusica = 200;
                            vidas++;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }
                        }
                        else if (controllevel == 700)
                        {
                            // controllevel 700 goes to LEVEL07, with the same growth steps as
                            // LEVEL06.
                            currentGameState = GameState.LEVEL07;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            shipMinPosition = new Vector3(-170, 62, -1000);
                            shipMaxPosition = new Vector3(170, 62, -1500);
                            shipMinPositiondurmientes = new Vector3(-170, 60, -1000);
                            shipMaxdurmientes = new Vector3(170, 60, -1500);


                            level++;
                            numEnemyShips = numEnemyShips + 2;
                            numcronometers = 1;
                            if (numdurmientes < 9)
                                numdurmientes = numdurmientes + 3;
                            else
                                numdurmientes = 9;

                            Durmientes = new GameObject[numdurmientes];
                            for (int in1 = 0; in1 < numdurmientes; in1++)
                            {
                                Durmientes[in1] = new GameObject();
                                Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                Durmientes[in1].scale = 0.7f;

                                Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                            }

                            numrun = 1;
                            controlmusica = 200;
                            vidas++;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);

                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }
                        }
                        else if (controllevel == 800)
                        {
                            // controllevel 800 goes to LEVEL08.
                            currentGameState = GameState.LEVEL08;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            shipMinPosition = new Vector3(-170, 62, -1000);
                            shipMaxPosition = new Vector3(170, 62, -1500);
                            shipMinPositiondurmientes = new Vector3(-170, 60, -1000);
                            shipMaxdurmientes = new Vector3(170, 60, -1500);
                            level++;
                            numEnemyShips = numEnemyShips + 2;
                            numcronometers = 1;
                            if (numdurmientes < 9)
                                numdurmientes = numdurmientes + 3;
                            else
                                numdurmientes = 9;

                            Durmientes = new GameObject[numdurmientes];
                            for (int in1 = 0; in1 < numdurmientes; in1++)
                            {
                                Durmientes[in1] = new GameObject();
                                Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                Durmientes[in1].scale = 0.7f;

                                Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                            }

                            numrun = 1;
                            controlmusica = 200;
                            vidas++;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }

                        }
                        else if (controllevel == 900)
                        {
                            // controllevel 900 goes to LEVEL09.
                            currentGameState = GameState.LEVEL09;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            shipMinPosition = new Vector3(-170, 62, -1000);
                            shipMaxPosition = new Vector3(170, 62, -1500);
                            shipMinPositiondurmientes = new Vector3(-170, 60, -1000);
                            shipMaxdurmientes = new Vector3(170, 60, -1500);

                            level++;
                            numEnemyShips = numEnemyShips + 2;
                            numcronometers = 1;
                            if (numdurmientes < 9)
                                numdurmientes = numdurmientes + 3;
                            else
                                numdurmientes = 9;

                            Durmientes = new GameObject[numdurmientes];
                            for (int in1 = 0; in1 < numdurmientes; in1++)
                            {
                                Durmientes[in1] = new GameObject();
                                Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                Durmientes[in1].scale = 0.7f;

                                Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                            }

                            numrun = 1;
                            controlmusica = 200;
                            vidas++;

                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }
                        }
                        else if (controllevel == 1000)
                        {
                            // controllevel 1000 goes to LEVEL10.
                            currentGameState = GameState.LEVEL10;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            shipMinPosition = new Vector3(-170, 62, -1000);
                            shipMaxPosition = new Vector3(170, 62, -1500);
                            shipMinPositiondurmientes = new Vector3(-170, 60, -1000);
                            shipMaxdurmientes = new Vector3(170, 60, -1500);
                            level++;
                            numEnemyShips = numEnemyShips + 2;
                            numcronometers = 1;
                            if (numdurmientes < 9)
                                numdurmientes = numdurmientes + 3;
                            else
                                numdurmientes = 9;

                            Durmientes = new GameObject[numdurmientes];
                            for (int in1 = 0; in1 < numdurmientes; in1++)
                            {
                                Durmientes[in1] = new GameObject();
                                Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                Durmientes[in1].scale = 0.7f;

                                Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                            }



                            numrun = 1;
                            controlmusica = 200;
                            vidas++;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }
                        }
                        else if (controllevel == 1100)
                        {
                            // controllevel 1100 goes to LEVEL11.
                            currentGameState = GameState.LEVEL11;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel += 100;
                            shipMinPosition = new Vector3(-170, 62, -1000);
                            shipMaxPosition = new Vector3(170, 62, -1500);
                            shipMinPositiondurmientes = new Vector3(-170, 60, -1000);
                            shipMaxdurmientes = new Vector3(170, 60, -1500);

                            level++;
                            numEnemyShips = numEnemyShips + 2;
                            numcronometers = 1;
                            if (numdurmientes < 9)
                                numdurmientes = numdurmientes + 3;
                            else
                                numdurmientes = 9;

                            Durmientes = new GameObject[numdurmientes];
                            for (int in1 = 0; in1 < numdurmientes; in1++)
                            {
                                Durmientes[in1] = new GameObject();
                                Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                Durmientes[in1].scale = 0.7f;

                                Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                            }
                            numrun = 1;
                            controlmusica = 200;
                            vidas++;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);

                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }

                        }
                        else if (controllevel == 1200)
                        {
                            // controllevel 1200 wraps the chain back to LEVEL05, the scene the
                            // game starts in. controllevel is set to 100 rather than increased, so
                            // the next advance repeats the cycle from LEVEL00.
                            currentGameState = GameState.LEVEL05;
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                            controllevel = 100;
                            shipMinPosition = new Vector3(-170, 62, -1000);
                            shipMaxPosition = new Vector3(170, 62, -1500);
                            shipMinPositiondurmientes = new Vector3(-170, 60, -1000);
                            shipMaxdurmientes = new Vector3(170, 60, -1500);
                            level++;
                            numEnemyShips = numEnemyShips + 2;
                            numcronometers = 1;
                            if (numdurmientes < 9)
                                numdurmientes = numdurmientes + 3;
                            else
                                numdurmientes = 9;

                            Durmientes = new GameObject[numdurmientes];
                            for (int in1 = 0; in1 < numdurmientes; in1++)
                            {
                                Durmientes[in1] = new GameObject();
                                Durmientes[in1].model = Content.Load<Model>("Models\\Durmientes");

                                Durmientes[in1].scale = 0.7f;

                                Durmientes[in1].rotation = new Vector3(-MathHelper.PiOver2, 0f, 0f);

                            }






                            numrun = 1;
                            controlmusica = 200;
                            vidas++;
                            // Each wrap doubles the enemy speed range. For example, Easy's 1 to 2
                            // becomes 2 to 4 after the first cycle and 4 to 8 after the second.
                            shipMinVelocity = shipMinVelocity * 2;
                            shipMaxVelocity = shipMaxVelocity * 2;
                            if (currentdificultadjuego == Dificultadjuego.Easy)
                                timerace = new TimeSpan(0, 0, 40);
                            else if (currentdificultadjuego == Dificultadjuego.Normal)
                                timerace = new TimeSpan(0, 0, 30);
                            else
                                timerace = new TimeSpan(0, 0, 20);
                            if (device != null && device.IsConnected)
                            {
                                SaveGameData(device);

                            }

                        }



                    }








                // The camera stick and movement checks below each scan the four pads and stop at
                // the first one pushed in that direction. camera.controlgamepad becomes 200 when
                // that pad is the session pad and 100 for any other pad. The last loop that finds
                // input wins, and when no pad moves at all the previous value stays.
                for (int control12 = 0; control12 <= 3; control12++)
                    if (GamePad.GetState((PlayerIndex)control12).ThumbSticks.Right.X < 0)
                    {
                        usuario = (PlayerIndex)control12;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }
                for (int control13 = 0; control13 <= 3; control13++)
                    if (GamePad.GetState((PlayerIndex)control13).ThumbSticks.Right.X > 0)
                    {
                        usuario = (PlayerIndex)control13;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }
                for (int control14 = 0; control14 <= 3; control14++)
                    if (GamePad.GetState((PlayerIndex)control14).ThumbSticks.Right.Y > 0)
                    {
                        usuario = (PlayerIndex)control14;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }

                for (int control15 = 0; control15 <= 3; control15++)
                    if (GamePad.GetState((PlayerIndex)control15).ThumbSticks.Right.Y < 0)
                    {
                        usuario = (PlayerIndex)control15;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }

                // The left stick and D-pad are checked the same way: up, down, right and left, in
                // that order, after the right stick.
                for (int control16 = 0; control16 <= 3; control16++)
                    if (GamePad.GetState((PlayerIndex)control16).DPad.Up == ButtonState.Pressed ||
                        GamePad.GetState((PlayerIndex)control16).ThumbSticks.Left.Y > 0)
                    {
                        usuario = (PlayerIndex)control16;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }

                for (int control17 = 0; control17 <= 3; control17++)
                    if (GamePad.GetState((PlayerIndex)control17).DPad.Down == ButtonState.Pressed ||
                        GamePad.GetState((PlayerIndex)control17).ThumbSticks.Left.Y < 0)
                    {
                        usuario = (PlayerIndex)control17;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }

                for (int control18 = 0; control18 <= 3; control18++)
                    if (GamePad.GetState((PlayerIndex)control18).DPad.Right == ButtonState.Pressed ||
                        GamePad.GetState((PlayerIndex)control18).ThumbSticks.Left.X > 0)
                    {
                        usuario = (PlayerIndex)control18;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }

                for (int control19 = 0; control19 <= 3; control19++)
                    if (GamePad.GetState((PlayerIndex)control19).DPad.Left == ButtonState.Pressed ||
                        GamePad.GetState((PlayerIndex)control19).ThumbSticks.Left.X < 0)
                    {
                        usuario = (PlayerIndex)control19;

                        if (usuario == usuarioconectado)
                            camera.controlgamepad = 200;
                        else
                            camera.controlgamepad = 100;
                        break;
                    }




                // Start on the session pad opens the pause menu during play. It needs
                // controlpause9 at 100 and controlpause8 at 200, and it is refused on the menu,
                // statistics, high score, level change and end screens. The break ends the loop
                // after the first pass.
                for (int control21 = 0; control21 <= 3; control21++)
                    if (GamePad.GetState(usuarioconectado).Buttons.Start == ButtonState.Pressed &&
                        controlpause9 == 100 && controlpause8 == 200 && currentGameState != GameState.LOBBY &&
                        currentGameState != GameState.OPCION1 && currentGameState != GameState.START &&
                        currentGameState != GameState.OPCION2 && currentGameState != GameState.LEVEL_CHANGE &&
                        currentGameState != GameState.ESTADISTICAS && currentGameState != GameState.LOBBY &&
                        currentGameState != GameState.HIGHSCORE
                        && currentGameState != GameState.END)
                    {
                        usuario = usuarioconectado;
                        controlpause9 = 200;
                        paused = true;
                        pausedForGuide = true;
                        menupause = true;

                        // controlmusica goes to 100 while paused and back to 200 on every resume
                        // path.
                        controlmusica = 100;
                        sonidomenuinstancia.Play();
                        // controlpause7 goes to 100, and this method never sets it to 200. So the
                        // Start resume loop just below cannot undo the pause in the same call,
                        // even though Start is still held.
                        controlpause7 = 100;
                        mAlphaValue22 = 255;
                        mAlphaValue23 = 180;
                        mAlphaValue24 = 180;
                        // Only the track of the current level matches, so exactly one level sound
                        // is paused, or none outside LEVEL00 through LEVEL11.
                        if (currentGameState == GameState.LEVEL00)
                            nivel00soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL01)
                            nivel01soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL02)
                            nivel02soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL03)
                            nivel03soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL04)
                            nivel04soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL05)
                            nivel05soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL06)
                            nivel06soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL07)
                            nivel07soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL08)
                            nivel08soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL09)
                            nivel09soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL10)
                            nivel10soundinstance.Pause();
                        if (currentGameState == GameState.LEVEL11)
                            nivel11soundinstance.Pause();

                        // camera.controlsalto is 200 while paused and goes back to 100 on resume
                        // or on the return to lobby.
                        camera.controlsalto = 200;
                        break;


                    }
                // Start on any pad resumes once controlpause7 has reached 200. The state guard
                // below repeats most of the screens the pause check excludes.
                for (int control22 = 0; control22 <= 3; control22++)
                    if (GamePad.GetState((PlayerIndex)control22).Buttons.Start == ButtonState.Pressed &&
                        controlpause7 == 200 && controlpause9 == 200)
                    {
                        if (currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 &&
                            currentGameState != GameState.START && currentGameState != GameState.OPCION2
                            && currentGameState != GameState.LEVEL_CHANGE &&
                            currentGameState != GameState.ESTADISTICAS)
                        {
                            usuario = (PlayerIndex)control22;
                            controlpause9 = 100;
                            paused = false;
                            pausedForGuide = false;
                            menupause = false;
                            controlmusica = 200;
                            sonidomenuinstancia.Play();
                            controlpause8 = 100;
                            if (currentGameState == GameState.LEVEL00)
                                nivel00soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL01)
                                nivel01soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL02)
                                nivel02soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL03)
                                nivel03soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL04)
                                nivel04soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL05)
                                nivel05soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL06)
                                nivel06soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL07)
                                nivel07soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL08)
                                nivel08soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL09)
                                nivel09soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL10)
                                nivel10soundinstance.Resume();
                            if (currentGameState == GameState.LEVEL11)
                                nivel11soundinstance.Resume();
                            camera.controlsalto = 100;
                            break;

                        }




                    }





                // Down on the session pad moves the pause highlight. The state test leaves out
                // only the four menu screens, so this runs whether or not the game is paused.
                // PRESIONABAJO must read 50 for a move; each move sets it to 100 and this method
                // never sets it back to 50, so one press moves the highlight once.
                for (int controldown = 0; controldown <= 3; controldown++)
                    if ((GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed ||
                        GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0)
                        && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 &&
                        currentGameState != GameState.START && currentGameState != GameState.OPCION2
                        )
                    {
                        usuario = usuarioconectado;

                        // With both entries dimmed, Down selects the first. With one selected,
                        // Down switches to the other, so with two entries the highlight wraps
                        // around.
                        if (mAlphaValue22 == 180 && mAlphaValue23 == 180 && PRESIONABAJO == 50)
                        {
                            mAlphaValue22 = 255;

                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }

                        else if (mAlphaValue22 == 255 && PRESIONABAJO == 50)
                        {
                            mAlphaValue23 = 255;
                            mAlphaValue22 = 180;

                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }
                        else if (mAlphaValue23 == 255 && PRESIONABAJO == 50)
                        {
                            mAlphaValue22 = 255;
                            mAlphaValue23 = 180;

                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }

                        // The break ends the loop after its first pass.
                        break;


                    }


                // Up works like Down with its own latch PRESIONARRIBA, but it has no case for both
                // entries dimmed, so from that state only Down can select an entry.
                for (int controlup = 0; controlup <= 3; controlup++)
                    if ((GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed ||
                        GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0)
                        && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 &&
                        currentGameState != GameState.START && currentGameState != GameState.OPCION2
                        )
                    {
                        usuario = usuarioconectado;



                        if (mAlphaValue22 == 255 && PRESIONARRIBA == 50)
                        {
                            mAlphaValue23 = 255;
                            mAlphaValue22 = 180;

                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }
                        else if (mAlphaValue23 == 255 && PRESIONARRIBA == 50)
                        {
                            mAlphaValue22 = 255;
                            mAlphaValue23 = 180;

                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }

                        break;
                    }



                // A on the session pad or the A key acts on the highlighted pause entry. Which
                // branch runs depends on the highlighted entry and on controlpause9 being 200.
                if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed ||
                    (stateteclado.IsKeyDown(Keys.A)))
                {

                    // Resume branch. It runs before the lobby branch below and sets controlpause9
                    // to 100 first, so the lobby branch sees 100 and cannot also run in this call.
                    if (paused = true && mAlphaValue22 == 255 && controlpause9 == 200)
                    {
                        controlpause9 = 100;
                        paused = false;
                        pausedForGuide = false;
                        menupause = false;
                        controlmusica = 200;
                        sonidomenuinstancia.Play();
                        controlpause8 = 100;
                        if (currentGameState == GameState.LEVEL00)
                            nivel00soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL01)
                            nivel01soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL02)
                            nivel02soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL03)
                            nivel03soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL04)
                            nivel04soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL05)
                            nivel05soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL06)
                            nivel06soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL07)
                            nivel07soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL08)
                            nivel08soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL09)
                            nivel09soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL10)
                            nivel10soundinstance.Resume();
                        if (currentGameState == GameState.LEVEL11)
                            nivel11soundinstance.Resume();
                    }

                    if (paused = true && mAlphaValue23 == 255 && controlpause9 == 200)
                    {
                        currentGameState = GameState.LOBBY;

                        controlmenuopcion1 = 100;
                        controlmenuopcion = 100;
                        mAlphaValue23 = 180;
                        controlpause9 = 100;
                        controlmusica = 200;
                        paused = false;
                        pausedForGuide = false;
                        menupause = false;
                        mAlphaValue15 = 255;

                        sonidomenuinstancia.Play();
                        controlpause8 = 100;
                        // The jump flag returns to 100 here, as on a normal resume.
                        camera.controlsalto = 100;



                        nivel04soundinstance.Play();


                    }





                }






                // Every pad is checked for the trial screen. X on a pad whose profile is signed in
                // to Live opens that pad's Marketplace page. Otherwise, while the Guide is hidden,
                // a message box asks for a Live profile.
                for (int control23 = 0; control23 <= 3; control23++)
                {
                    if (GamePad.GetState((PlayerIndex)control23).Buttons.X == ButtonState.Pressed)
                    {
                        usuario = (PlayerIndex)control23;
                        if (currentGameState == GameState.TRIAL && Guide.IsTrialMode == true)
                        {
                            gamerconectado = Gamer.SignedInGamers[usuario];


                            if (gamerconectado != null && gamerconectado.IsSignedInToLive)
                            {
                                Guide.ShowMarketplace(usuario);
                            }
                            else
                            {
                                if (!Guide.IsVisible)
                                    Guide.BeginShowMessageBox("Extreme Ball", "You must sign In with a live profile that is allowed to purchase content", new string[] { "Ok" }, 0, MessageBoxIcon.Alert, new AsyncCallback(confirmwarning), null);

                            }


                        }
                    }

                    // This test does not depend on any button and runs inside the pad loop. Once
                    // trial mode ends while the trial screen is shown, the first pass starts
                    // LEVEL00, and the state change keeps the remaining passes from repeating it.
                    if (currentGameState == GameState.TRIAL && Guide.IsTrialMode == false)
                    {


                        currentGameState = GameState.LEVEL00;
                        camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0.0f);
                        controltrial = 100;
                        // controllevel moves on by 100, so if it holds 100 it becomes 200 and the
                        // next statistics advance opens LEVEL01 rather than LEVEL00 again.
                        controllevel += 100;

                        // The level after purchase gets longer timers than the regular advances:
                        // 60 seconds for Easy, 45 for Normal and 35 otherwise, against 40, 30 and
                        // 20.
                        if (currentdificultadjuego == Dificultadjuego.Easy)
                            timerace = new TimeSpan(0, 0, 60);
                        else if (currentdificultadjuego == Dificultadjuego.Normal)
                            timerace = new TimeSpan(0, 0, 45);
                        else
                            timerace = new TimeSpan(0, 0, 35);

                    }
                }

            }

            #endregion
    }
}
