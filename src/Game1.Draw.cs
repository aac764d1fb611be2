/*
 * Renders one frame by checking currentGameState and drawing the matching screen. Menu and info
 * screens draw a full-window background texture and text through spriteBatch. The playable LEVEL
 * states each draw, in order, a background sprite, a particle effect, the level model, the weapon
 * model, every live object from six object lists, three more particle effects and a text HUD. The
 * state tests are separate if statements run top to bottom, not an else chain, so a state change
 * made part way through, as the END branch does, is seen by every later test in the same call.
 * Most menu items are shown or hidden through mAlphaValue fields: 255 draws an item red, 180 draws
 * it gold, and any other value draws nothing. The pause test runs last; when it is active it
 * clears the screen and draws its own menu over whatever the state branch produced.
 */
namespace Combattanks2
{
    #region Using Statements
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using System.Xml.Serialization;
    using ProjectMercury;
    using ProjectMercury.Emitters;
    using ProjectMercury.Modifiers;
    using ProjectMercury.Renderers;

    #endregion

    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Draw
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Clears the device to black at the start of every frame, before any state is
            // examined. LEVEL01 through LEVEL11 never clear again, so this black fill is what lies
            // under their background sprite wherever that sprite does not cover.
            GraphicsDevice.Clear(Color.Black);
            // CreateShadowMap is called on every frame whatever the state, menus and pause
            // included, and before any branch below draws, so whatever device state it leaves is
            // what the first branch starts from.
            CreateShadowMap();

            // START screen: the backgroundlobby texture stretched over the window, then a single
            // prompt line. Nothing else is drawn in this state, and no particle effect is rendered
            // here.
            if (currentGameState == GameState.START)
            {
                    GraphicsDevice.Clear(Color.Black);

                    // The background and the prompt go into two separate Begin/End batches. The
                    // first End submits the background before the second batch starts, so the text
                    // is always painted over it; in one BackToFront batch, sprites that share the
                    // default layer depth would have no guaranteed order between them.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                    // Passing a Rectangle of windowWidth by windowHeight stretches the texture to
                    // fill the whole window whatever the texture's own pixel size, so the image is
                    // distorted if its aspect ratio differs from the window's.
                    spriteBatch.Draw(backgroundlobby,
                   new Rectangle(0, 0, windowWidth, windowHeight),
                   Color.White
                   );

                    spriteBatch.End();

                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);
                    
                    string startmsg = "Press Start to begin...";

                    // The position is the top-left corner of the text: 200 pixels left of centre
                    // at the vertical midpoint. With a 1280 by 720 window, windowWidth / 2 - 200
                    // is 440 and windowHeight / 2 is 360, so the prompt starts at (440, 360).
                    spriteBatch.DrawString(spritefontstart, startmsg,
                    new Vector2(windowWidth / 2 - 200, windowHeight / 2),
                    Color.Green);

                    spriteBatch.End();
            }
            // LOBBY always draws the background first, then chooses what goes over it from
            // controlstorage: 200 wipes the background and shows a three-line message, 100 shows
            // the main menu with particles, and any other value leaves only the background on
            // screen.
            if (currentGameState == GameState.LOBBY)
            {
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(background,
                    new Rectangle(0, 0, windowWidth, windowHeight),
                    Color.White
                    );

                spriteBatch.End();

                // The state test here repeats the enclosing one, so only controlstorage decides
                // this branch. Clearing to black wipes the lobby background drawn just above, so
                // at 200 the screen shows only the message on black.
                if (currentGameState == GameState.LOBBY && controlstorage == 200)
                {

                    GraphicsDevice.Clear(Color.Black);

                    // Immediate sort mode sends each string to the device as soon as DrawString is
                    // called, so the three lines are drawn in code order rather than being sorted
                    // at End.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);

                    string strstoragemsg = "A valid storage device is ";

                    // The three lines step down 50 pixels from 100 above centre, each with its own
                    // left offset of 280, 300 and 200. With 1280 by 720 they start at (360, 260),
                    // (340, 310) and (440, 360), so their left edges are staggered rather than
                    // aligned.
                    spriteBatch.DrawString(Puntaje, strstoragemsg,
                        new Vector2(windowWidth / 2 - 280, windowHeight / 2 - 100),
                        Color.LightBlue);

                    string strstoragemsg2 = "required to play this game: ";

                    spriteBatch.DrawString(Puntaje, strstoragemsg2,
                        new Vector2(windowWidth / 2 - 300, windowHeight / 2 - 50),
                        Color.LightBlue);

                    string str4 = "Press X to continue: ";

                    spriteBatch.DrawString(Puntaje, str4,
                        new Vector2(windowWidth / 2 - 200, windowHeight / 2),
                        Color.LightBlue);

                    spriteBatch.End();

                }

                // Main menu. Every row is drawn by a pair of tests on its mAlphaValue field:
                // exactly 255 draws the label red, exactly 180 draws it gold. Any other value
                // matches neither test and the row is not drawn at all, so a field left at some
                // third value makes its item vanish.
                if (controlstorage == 100)
                {
                    // The inner braces only open a scope. spriteBatch.End and the particle render
                    // both sit inside the controlstorage 100 test, so the lobby particle effect
                    // appears only while the menu is shown, not behind the storage message or the
                    // bare background.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);
                    {
                        // First row, 150 pixels left of centre and 100 above it; with 1280 by 720
                        // that is (490, 260). Each following row moves down 50 pixels, ending with
                        // EXIT at 100 below centre, (490, 460).
                        if (mAlphaValue15 == 255)
                        {
                            string strexit = "NEW GAME";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 100),
                            Color.Red);
                        }
                        if (mAlphaValue15 == 180)
                        {
                            string strexit = "NEW GAME";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 100),
                            Color.Gold);
                        }
                        // The second row is shared between two labels. Guide.IsTrialMode picks
                        // which one mAlphaValue16 controls: HIGH SCORE when the game is not in
                        // trial mode, BUY NOW when it is. The trial tests are complements, so at
                        // most one label is drawn per frame.
                        if (mAlphaValue16 == 255 && !Guide.IsTrialMode)
                        {
                            string strexit = "HIGH SCORE";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50),
                            Color.Red);
                        }
                        if (mAlphaValue16 == 180 && !Guide.IsTrialMode)
                        {
                            string strexit = "HIGH SCORE";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50),
                            Color.Gold);
                        }

                        // BUY NOW uses the same position as HIGH SCORE, 50 above centre, so the
                        // menu keeps the same five-row layout in trial and full mode and only the
                        // text of that row changes.
                        if (mAlphaValue16 == 255 && Guide.IsTrialMode)
                        {
                            string strexit = "BUY NOW";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50),
                            Color.Red);
                        }
                        if (mAlphaValue16 == 180 && Guide.IsTrialMode)
                        {
                            string strexit = "BUY NOW";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 50),
                            Color.Gold);
                        }

                        // HOW TO PLAY sits exactly at the vertical centre, driven by mAlphaValue18
                        // with the same 255 red and 180 gold rule as the rows above.
                        if (mAlphaValue18 == 255)
                        {
                            string strexit = "HOW TO PLAY";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2),
                            Color.Red);
                        }
                        if (mAlphaValue18 == 180)
                        {
                            string strexit = "HOW TO PLAY";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2),
                            Color.Gold);
                        }
                        // OTHER GAMES is the fourth row, 50 pixels below centre, driven by
                        // mAlphaValue32. Field numbers do not run in row order, so the field for
                        // each row has to be read from its test rather than assumed.
                        if (mAlphaValue32 == 255)
                        {
                            string strexit = "OTHER GAMES";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 50),
                            Color.Red);
                        }
                        if (mAlphaValue32 == 180)
                        {
                            string strexit = "OTHER GAMES";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 50),
                            Color.Gold);
                        }
                        // EXIT is the last row, 100 pixels below centre, driven by mAlphaValue33;
                        // with 1280 by 720 it is drawn at (490, 460).
                        if (mAlphaValue33 == 255)
                        {
                            string strexit = "EXIT";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 100),
                            Color.Red);
                        }
                        if (mAlphaValue33 == 180)
                        {
                            string strexit = "EXIT";
                            spriteBatch.DrawString(spritefontmenu, strexit,
                            new Vector2(windowWidth / 2 - 150, windowHeight / 2 + 100),
                            Color.Gold);
                        }
                        // End submits all menu text before the particle effect renders, so in draw
                        // order the particles lie on top of the menu labels.
                        spriteBatch.End();
                        // The same particleEffect instance is rendered by the lobby menu, the
                        // difficulty screen, the high score screen and behind every level model;
                        // whatever state it holds is shared by all those screens.
                        particleRenderer.RenderEffect(particleEffect);
                    }
                }
            }

            // OPCION1 draws the same background texture as the lobby, then three difficulty rows
            // and the shared particle effect. Background and text are again split into two batches
            // so the text is always drawn over the image.
            if (currentGameState == GameState.OPCION1)
            {

                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(background,
                    new Rectangle(0, 0, windowWidth, windowHeight),
                    Color.White
                    );

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                    // EASY, NORMAL and HARD are drawn 100 pixels left of centre at 100 above, 50
                    // above and at the centre, controlled by mAlphaValue19, 20 and 21. As in the
                    // main menu, 255 draws a row red, 180 gold, and any other value hides it.
                    if (mAlphaValue19 == 255)
                    {
                        string str5 = "EASY";
                        spriteBatch.DrawString(spritefontmenu, str5,
                        new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 100),
                        Color.Red);
                    }
                    if (mAlphaValue19 == 180)
                    {
                        string str5 = "EASY";
                        spriteBatch.DrawString(spritefontmenu, str5,
                        new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 100),
                        Color.Gold);
                    }

                    // NORMAL row, 50 above centre, driven by mAlphaValue20; with 1280 by 720 it
                    // starts at (540, 310).
                    if (mAlphaValue20 == 255)
                    {
                        string str6 = "NORMAL";
                        spriteBatch.DrawString(spritefontmenu, str6,
                        new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 50),
                        Color.Red);
                    }
                    if (mAlphaValue20 == 180)
                    {
                        string str6 = "NORMAL";
                        spriteBatch.DrawString(spritefontmenu, str6,
                        new Vector2(windowWidth / 2 - 100, windowHeight / 2 - 50),
                        Color.Gold);
                    }
                    // HARD row at the vertical centre, driven by mAlphaValue21.
                    if (mAlphaValue21 == 255)
                    {
                        string str7 = "HARD";
                        spriteBatch.DrawString(spritefontmenu, str7,
                        new Vector2(windowWidth / 2 - 100, windowHeight / 2),
                        Color.Red);
                    }
                    if (mAlphaValue21 == 180)
                    {
                        string str7 = "HARD";
                        spriteBatch.DrawString(spritefontmenu, str7,
                        new Vector2(windowWidth / 2 - 100, windowHeight / 2),
                        Color.Gold);
                    }
                    // The text batch ends before particles render, so the particle effect is
                    // layered over the difficulty labels rather than under them.
                    spriteBatch.End();
                    particleRenderer.RenderEffect(particleEffect);
            }
            //Opcion 2 estadisticas del juego
            if (currentGameState == GameState.ESTADISTICAS)
            {
                // The stats screen has no background texture: only the black clear and three text
                // lines. The title uses font Estadisticas1 and the two value lines use
                // Estadisticas2.
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);
                    string str1 = "MISSION STATS";

                    spriteBatch.DrawString(Estadisticas1, str1,
                    new Vector2(windowWidth / 2 - 170, windowHeight / 2 - 150),
                    Color.White);

                    // Score is appended by string concatenation, which calls its ToString with
                    // default formatting, so a value of 1500 shows as "Score: 1500" with no
                    // separators or padding.
                    string str2 = "Score: " + Score;

                    spriteBatch.DrawString(Estadisticas2, str2,
                    new Vector2(windowWidth / 2 - 110, windowHeight / 2 - 100),
                    Color.White);

                    // The treasures line is 40 pixels below the score line, not the 50-pixel step
                    // used on the menus; both value lines start 110 pixels left of centre, 60 to
                    // the right of the title's start.
                    string str3 = "Treasures: " + Treasures;

                    spriteBatch.DrawString(Estadisticas2, str3,
                        new Vector2(windowWidth / 2 - 110, windowHeight / 2 - 60),
                        Color.White);

                    spriteBatch.End();
                }

            // OPCION3 has two pages chosen by controlhelp: 100 shows the backgroundhelp image with
            // a back prompt, 200 shows the help1 image alone. Any other value leaves only the
            // black clear from the top of Draw.
            if (currentGameState == GameState.OPCION3)
            {
                if (controlhelp == 100)
                {
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                    spriteBatch.Draw(backgroundhelp,
                        new Rectangle(0, 0, windowWidth, windowHeight),
                        Color.White
                        );

                    spriteBatch.End();

                    // The prompt sits 210 left of centre and 280 above it; with 1280 by 720 it
                    // starts at (430, 80), near the top edge, drawn in its own batch so it lands
                    // over the help image.
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                    string str9 = "Press B to go back...: ";
                    spriteBatch.DrawString(spritefontmenu, str9,
                            new Vector2(windowWidth / 2 - 210, windowHeight / 2 - 280),
                            Color.Green);
                    spriteBatch.End();
                }

                // Page 200 draws only the help1 texture over the full window; no text batch
                // follows it.
                if (controlhelp == 200)
                {
                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                    spriteBatch.Draw(help1,
                        new Rectangle(0, 0, windowWidth, windowHeight),
                        Color.White
                        );

                    spriteBatch.End();
                }

            }

            // TRIAL shows the lobby background with two prompts. Unlike the menus, each prompt has
            // only one test: it appears only when its field is exactly 180, and 255 or any other
            // value hides it.
            if (currentGameState == GameState.TRIAL)
            {
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(background,
                   new Rectangle(0, 0, windowWidth, windowHeight),
                   Color.White
                   );

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                // The buy prompt is drawn in blue, 250 left of centre and 100 above it, when
                // mAlphaValue30 is 180.
                if (mAlphaValue30 == 180)
                {
                    string strversion = "Press X to Buy now";
                    spriteBatch.DrawString(spritefontmenu, strversion,
                        new Vector2(windowWidth / 2 - 250, windowHeight / 2 - 100),
                        Color.Blue);
                }
                // The lobby prompt is drawn in red, 50 pixels below the buy prompt, when
                // mAlphaValue31 is 180.
                if (mAlphaValue31 == 180)
                {
                    string strversion2 = "Press B to go Lobby ";
                    spriteBatch.DrawString(spritefontmenu, strversion2,
                        new Vector2(windowWidth / 2 - 250, windowHeight / 2 - 50),
                        Color.Red);
                }
                spriteBatch.End();
            }
            // HIGHSCORE shows the lobby background, two values as text and the shared particle
            // effect on top.
            if (currentGameState == GameState.HIGHSCORE)
            {
                GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(background,
                   new Rectangle(0, 0, windowWidth, windowHeight),
                   Color.White
                   );

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                // There is no space after the colon, so a highscore1 of 1500 is drawn as
                // "HIGHSCORE:1500"; the level line below follows the same pattern and sits 100
                // pixels lower.
                string strhigh = "HIGHSCORE:"+highscore1;
                spriteBatch.DrawString(spritefontmenu, strhigh,
                    new Vector2(windowWidth / 2 - 250, windowHeight / 2 - 100),
                    Color.AliceBlue);

                string strlevel2 = "LEVEL:" + highlevel1;

                spriteBatch.DrawString(spritefontmenu, strlevel2,
                    new Vector2(windowWidth / 2 - 250, windowHeight / 2),
                    Color.AliceBlue);

                spriteBatch.End();

                // Rendered after the text batch ends, so the particles are drawn over both lines.
                particleRenderer.RenderEffect(particleEffect);
            }

            //OTHER games!
            if (currentGameState == GameState.OTHER)
            {
                // OTHER screen: the othergames image over the full window, a back prompt near the
                // top and two captions near the bottom edge, all in one text batch after the image
                // batch.
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(othergames,
                    new Rectangle(0, 0, windowWidth, windowHeight),
                    Color.White
                    );

                spriteBatch.End();

                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string str9 = "Press B to go Back...";

                // Same offsets as the help page prompt, 210 left and 280 above centre, so the back
                // prompt appears in the same place on both screens.
                spriteBatch.DrawString(spritefontmenu, str9,
                    new Vector2(windowWidth / 2 - 210, windowHeight / 2 - 280),
                    Color.Aquamarine);

                // Both captions sit 280 below centre using font letrajuegos, one 450 left of
                // centre and one 120 right of it; with 1280 by 720 they start at (190, 640) and
                // (760, 640).
                string str10 = "Combat tanks";

                spriteBatch.DrawString(letrajuegos, str10,
                    new Vector2(windowWidth / 2 - 450, windowHeight / 2 + 280),
                    Color.Aquamarine);

                string str11 = "The War of the end of the days";

                spriteBatch.DrawString(letrajuegos, str11,
                    new Vector2(windowWidth / 2 + 120, windowHeight / 2 + 280),
                    Color.Aquamarine);

                spriteBatch.End();
            }

            // END screen: sky backdrop, a text message and particleEffect1. This branch also
            // returns the game to LOBBY when controldead is zero or less.
            if (currentGameState == GameState.END)
            {
                // Begin is called before Clear. With Immediate sorting each Draw goes to the
                // device at once, so the TransparentBlack clear still comes before the sky and
                // text drawn after it and they survive.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate, SaveStateMode.SaveState);

                GraphicsDevice.Clear(Color.TransparentBlack);

                // FONDOSKY is stretched over the window; the LEVEL00 branch uses the same texture
                // as its background.
                spriteBatch.Draw(FONDOSKY,
                       new Rectangle(0, 0, windowWidth, windowHeight),
                       Color.White
                       );
            

                // The word is drawn one letter at a time with font spriteloading, all 60 pixels
                // above centre at x offsets of -220, -150, -90 and +30, so the gaps between
                // letters are uneven (70, 60, then 120 pixels).
                string str1 = "G";
                spriteBatch.DrawString(spriteloading, str1,
                new Vector2(windowWidth / 2 - 220, windowHeight / 2 - 60),
                Color.Blue);

                string str2 = "A";
                spriteBatch.DrawString(spriteloading, str2,
                new Vector2(windowWidth / 2 - 150, windowHeight / 2 - 60),
                Color.Blue);

                string str3 = "M";
                spriteBatch.DrawString(spriteloading, str3,
                new Vector2(windowWidth / 2 - 90, windowHeight / 2 - 60),
                Color.Blue);

                string str4 = "E";
                spriteBatch.DrawString(spriteloading, str4,
                new Vector2(windowWidth / 2 + 30, windowHeight / 2 - 60),
                Color.Blue);


                // The second line starts 160 left of centre at the vertical midpoint, 60 pixels
                // below the letters.
                string str8 = "OVER  ...";
                spriteBatch.DrawString(spriteloading, str8,
                new Vector2(windowWidth / 2 - 160, windowHeight / 2),
                Color.Blue);
                // Switching state inside Draw takes effect partly in this same frame: the LOBBY
                // test has already run, so the lobby appears from the next frame, while the pause
                // test further down now sees LOBBY and is skipped. The End below is outside this
                // if, so the batch still closes.
                if (controldead <= 0)
                    currentGameState = GameState.LOBBY;


                spriteBatch.End();

                // particleEffect1 is drawn after the text, over it; the level states render the
                // same effect after their models, so it is shared between END and gameplay.
                particleRenderer1.RenderEffect(particleEffect1);
            }
            // LEVEL00 is the only level that clears, to CornflowerBlue, and the only one tested
            // before base.Draw. It draws the FONDOSKY background, the Nivel00 model, the weapon,
            // all live objects, four particle effects and the HUD, in that order.
            if (currentGameState == GameState.LEVEL00)
            {
                GraphicsDevice.Clear(Color.CornflowerBlue);

                // The background batch ends before particles and models are drawn, so everything
                // after it is painted over the sky.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(FONDOSKY,
                       new Rectangle(0, 0, windowWidth, windowHeight),
                       Color.White
                       );

                spriteBatch.End();


                // Rendered between the background and the models, so in draw order the shared
                // particles lie above the background and below everything drawn after them.
                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.

                // A local alias for graphics.GraphicsDevice, used only for the state settings that
                // follow.
                GraphicsDevice device = graphics.GraphicsDevice;


                // SpriteBatch and particle rendering run before the models, so the device is
                // explicitly put into opaque mode here: blending and alpha testing off, depth
                // testing and depth writes on. This makes the level and object meshes hide each
                // other by depth instead of blending in the order they are drawn.
                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                // Only LEVEL00 sets AddressW, the third texture coordinate, to Border. Wrap on U
                // and V repeats a texture when coordinates go outside 0 to 1 instead of stretching
                // its edge pixels, which lets one texture tile across a large surface.
                device.SamplerStates[0].AddressW = TextureAddressMode.Border;
                device.RenderState.DepthBufferWriteEnable = true;
                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;

                // The level model is lifted 10 units on Y. With rotation 0, CreateRotationY
                // returns the identity matrix, so the world matrix reduces to the bone transform
                // followed by this translation. Other levels use 0 for LEVEL01 to 03, 5 for
                // LEVEL04 and 15 from LEVEL05 to LEVEL11.
                Vector3 position = new Vector3(0, 10, 0);
                float rotation = 0.0f;


                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel00.Bones.Count];
                // Fills the array with each bone's transform already combined with all its
                // parents, so a mesh needs only its ParentBone.Index to find where it sits in the
                // model. The array is allocated fresh every frame at exactly Bones.Count entries.
                Nivel00.CopyAbsoluteBoneTransformsTo(bonetransforms);


                // Every effect on these meshes must be a BasicEffect: the foreach casts each
                // element to that type and throws InvalidCastException on any other effect class.
                foreach (ModelMesh mesh in Nivel00.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        // Turns on BasicEffect's standard three directional lights with their
                        // default colours. It is called every frame, so any per-effect lighting
                        // changes made elsewhere are overwritten here.
                        effect.EnableDefaultLighting();


                        // XNA multiplies row vectors from the left, so the bone transform applies
                        // first, then the Y rotation, then the translation. A vertex at the model
                        // origin with an identity bone ends up at (0, 10, 0).
                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        // View and projection are read from camera on every frame, so camera
                        // movement shows on the level without any other step.
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;

                    }
                    // Draw uses the settings just written into each of the mesh's effects, so all
                    // of them must be set before this call.
                    mesh.Draw();
                }

                // The weapon uses the weaponTransforms field, indexed by each mesh's
                // ParentBone.Index and not refilled here, so it must already hold at least
                // weapon.Bones.Count matrices. weaponWorldMatrix places the whole weapon, and
                // TextureEnabled makes its effects sample their textures.
                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        // The per-bone transform applies first and weaponWorldMatrix last, so the
                        // weapon's internal layout is kept and the whole model is moved and turned
                        // as one.
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    // Only objects whose alive flag is true are drawn; Draw never removes an
                    // object, so dead objects stay in the list and are skipped every frame. All
                    // six lists go through the same DrawGameObject call.
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                // Cronometers, Cronometersneg, Durmientes, Run and life are drawn in that fixed
                // order after enemyShips, each with the same alive check.
                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)


                        DrawGameObject(enemyShip);

                
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                    DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)

                        DrawGameObject(enemyShip);
                }

                     foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

               

                // The three remaining particle effects render after every model, so in draw order
                // they lie over the level, the weapon and all objects.
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);
   



                // The HUD batch is the last thing drawn in the level, so its text sits over models
                // and particles. SaveState makes End restore the device state saved at Begin, so
                // the depth settings chosen for the models are back in place afterwards.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                // Five HUD lines at x = 150, from y = 50 to y = 250 in 50-pixel steps. These are
                // fixed pixel positions, so they do not move with windowWidth or windowHeight.
                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                // The two numbers are joined with a colon and no padding, so 5 seconds and 45
                // milliseconds is drawn as "5:45" and 5 seconds and 450 milliseconds as "5:450".
                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();
            }

            // Draw the new frame
            base.Draw(gameTime);
            // Every branch from here on runs after base.Draw, so for LEVEL01 and later and for the
            // pause overlay, whatever base.Draw renders lies underneath; for LEVEL00 and the
            // screens above it is drawn over them instead. LEVEL01 does not clear, and relies on
            // the black fill at the top of Draw and on its background covering the window.
            if (currentGameState == GameState.LEVEL01)
                {
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);


                // LEVEL01 uses fondolevel01 as its full-window background; the level and texture
                // numbers match up to LEVEL05.
                spriteBatch.Draw(fondolevel01,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.

                // Same opaque, depth-tested setup as LEVEL00, repeated here because the background
                // batch and the particle render come first. Unlike LEVEL00, AddressW is not set in
                // this branch.
                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;

                // LEVEL01 places its model at the origin, so with rotation 0 both extra matrices
                // are identity and each mesh's world matrix is just its absolute bone transform.
                Vector3 position = new Vector3(0, 0, 0);
                float rotation = 0.0f;


                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel01.Bones.Count];
                // Nivel01's absolute bone transforms are copied fresh on every frame into an array
                // of exactly Nivel01.Bones.Count matrices.
                Nivel01.CopyAbsoluteBoneTransformsTo(bonetransforms);


                foreach (ModelMesh mesh in Nivel01.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        // The weapon is drawn with the same transforms and camera in every level;
                        // only the level model, its background and its offset change from branch
                        // to branch.
                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }



                // Same three particle effects as the other levels, rendered after all models so
                // they are drawn over them.
                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);




                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                // Same unpadded time format as the other levels, for example "TIME: 12:7" for 12
                // seconds and 7 milliseconds.
                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();
            }

            //level2
            if (currentGameState == GameState.LEVEL02)
            {

                // LEVEL02 draws fondolevel02 over the window, then follows the same order as
                // LEVEL01: particles, opaque state, level model, weapon, objects, particles, HUD.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel02,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;

                // Nivel02 is also drawn at the origin; only the model and background differ from
                // LEVEL01.
                Vector3 position = new Vector3(0, 0, 0);
                float rotation = 0.0f;


                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel02.Bones.Count];
                // The array length must equal at least Nivel02.Bones.Count, because every mesh's
                // ParentBone.Index indexes into it.
                Nivel02.CopyAbsoluteBoneTransformsTo(bonetransforms);


                foreach (ModelMesh mesh in Nivel02.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }



                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);




                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();
            }
            //Level03

            if (currentGameState == GameState.LEVEL03)
            {
                // LEVEL03 draws fondolevel03 as its background, then the same pass order as the
                // earlier levels.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel03,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;

                // Nivel03 sits at the origin like levels 01 and 02.
                Vector3 position = new Vector3(0, 0, 0);
                float rotation = 0.0f;


                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel03.Bones.Count];
                Nivel03.CopyAbsoluteBoneTransformsTo(bonetransforms);


                foreach (ModelMesh mesh in Nivel03.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }



                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);




                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();
            
            }
            if (currentGameState == GameState.LEVEL04)
            {
                // LEVEL04 draws fondolevel04, then the same pass order.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel04,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // Nivel04 is raised 5 units on Y, half of LEVEL00's 10 and a third of the 15 used
                // from LEVEL05 on; a vertex at its model origin lands at (0, 5, 0).
                Vector3 position = new Vector3(0f, 5f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel04.Bones.Count];
                Nivel04.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel04.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();

            }

            //Level05

            if (currentGameState == GameState.LEVEL05)
            {
                // LEVEL05 differs from the other levels in two ways: Deferred sorting draws the
                // background in call order, and the destination rectangle is a fixed 1280 by 720
                // rather than windowWidth by windowHeight, so the image covers that pixel area
                // whatever the window size is.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel05,
                           new Rectangle(0, 0,1280, 720),
                           Color.White
                           );
                spriteBatch.End();

                

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // From LEVEL05 through LEVEL11 every level model is raised 15 units on Y; a vertex
                // at the model origin lands at (0, 15, 0).
                Vector3 position = new Vector3(0f, 15f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel05.Bones.Count];
                // Nivel05's bone transforms are copied just as in the earlier levels; each mesh
                // reads its entry through ParentBone.Index.
                Nivel05.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel05.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();

            }

            //Level06

            if (currentGameState == GameState.LEVEL06)
            {
                // From here the background index runs one ahead of the level: LEVEL06 uses
                // fondolevel07, LEVEL07 fondolevel08, and so on up to LEVEL11 with fondolevel12.
                // Any new level or texture has to follow that pairing.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel07,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // Nivel06 uses the same 15-unit lift as LEVEL05.
                Vector3 position = new Vector3(0f, 15f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel06.Bones.Count];
                Nivel06.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel06.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();

            }

            //Level07

            if (currentGameState == GameState.LEVEL07)
            {
                // LEVEL07 draws fondolevel08 as its background, one index ahead of the level
                // number.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel08,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // Nivel07 is lifted 15 units on Y like the other levels from LEVEL05 on.
                Vector3 position = new Vector3(0f, 15f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel07.Bones.Count];
                Nivel07.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel07.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();

            }

            //level08

            if (currentGameState == GameState.LEVEL08)
            {
                // LEVEL08 draws fondolevel09 as its background.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel09,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // Nivel08 is lifted 15 units on Y.
                Vector3 position = new Vector3(0f, 15f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel08.Bones.Count];
                Nivel08.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel08.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();

            }

            //Level09

            if (currentGameState == GameState.LEVEL09)
            {
                // LEVEL09 draws fondolevel10 as its background.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel10,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // Nivel09 is lifted 15 units on Y.
                Vector3 position = new Vector3(0f, 15f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel09.Bones.Count];
                Nivel09.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel09.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();

            }

            //Level10

            if (currentGameState == GameState.LEVEL10)
            {
                // LEVEL10 draws fondolevel11 as its background.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel11,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // Nivel10 is lifted 15 units on Y.
                Vector3 position = new Vector3(0f, 15f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel10.Bones.Count];
                Nivel10.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel10.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();

            }

            //Level11

            if (currentGameState == GameState.LEVEL11)
            {
                // LEVEL11 is the last level branch and draws fondolevel12 as its background.
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                spriteBatch.Draw(fondolevel12,
                           new Rectangle(0, 0, windowWidth, windowHeight),
                           Color.White
                           );
                spriteBatch.End();

                particleRenderer.RenderEffect(particleEffect); // Draw any particle systems.


                GraphicsDevice device = graphics.GraphicsDevice;


                device.RenderState.AlphaBlendEnable = false;
                device.RenderState.AlphaTestEnable = false;



                // States necessary because there is some alpha blended text?
                device.RenderState.DepthBufferEnable = true;
                device.RenderState.DepthBufferWriteEnable = true;

                device.SamplerStates[0].AddressU = TextureAddressMode.Wrap;
                device.SamplerStates[0].AddressV = TextureAddressMode.Wrap;



                // Nivel11 is lifted 15 units on Y, the same as every level from LEVEL05.
                Vector3 position = new Vector3(0f, 15f, 0f);
                float rotation = 0.0f;

                // Assign to bonetransforms the modelbonecollection of the level
                Matrix[] bonetransforms = new Matrix[Nivel11.Bones.Count];
                Nivel11.CopyAbsoluteBoneTransformsTo(bonetransforms);

                foreach (ModelMesh mesh in Nivel11.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();


                        effect.World = bonetransforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(rotation) * Matrix.CreateTranslation(position);
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }

                foreach (ModelMesh mesh in weapon.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.TextureEnabled = true;
                        effect.EnableDefaultLighting();

                        effect.World = weaponTransforms[mesh.ParentBone.Index] * weaponWorldMatrix;

                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;
                    }
                    mesh.Draw();
                }
                // Space Ship
                foreach (GameObject enemyShip in enemyShips)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Cronometers)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }
                foreach (GameObject enemyShip in Cronometersneg)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);

                }

                foreach (GameObject enemyShip in Durmientes)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in Run)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                foreach (GameObject enemyShip in life)
                {
                    if (enemyShip.alive)
                        DrawGameObject(enemyShip);
                }

                particleRenderer1.RenderEffect(particleEffect1);
                particleRenderer2.RenderEffect(particleEffect2);
                particleRenderer3.RenderEffect(particleEffect3);


                spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                string strpuntaje = "LIVES: " + vidas;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                    new Vector2(150, 50),
                    Color.Aqua);

                strpuntaje = "SCORE: " + Score;

                spriteBatch.DrawString(Puntaje, strpuntaje,
                new Vector2(150, 100),
                Color.Aqua);

                string level2 = "LEVEL: " + level;

                spriteBatch.DrawString(Puntaje, level2,
                new Vector2(150, 150),
                Color.Aqua);

                string treasures = "TREASURES: " + Treasures;

                spriteBatch.DrawString(Puntaje, treasures,
                new Vector2(150, 200),
                Color.Aqua);

                string str1 = "TIME: " + timerace.Seconds + ":" + timerace.Milliseconds;

                spriteBatch.DrawString(Puntaje, str1,
                new Vector2(150, 250),
                Color.Aqua);

                spriteBatch.End();
            }

            //pause

            if (controlpause9 == 200 && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2)
            {
                // Pause overlay: drawn when controlpause9 is 200 and the state is not LOBBY,
                // OPCION1, START or OPCION2. It runs after every state branch, so this DarkGray
                // clear erases the frame drawn above and the pause screen replaces it. States left
                // out of that list, such as HIGHSCORE, TRIAL or END, also get the overlay when
                // controlpause9 is 200.
                GraphicsDevice.Clear(Color.DarkGray);
                 
                // Additive blending adds the gold text colour onto the gray already on screen
                // instead of blending by alpha, which makes the title brighter than the rows drawn
                // later with AlphaBlend.
                spriteBatch.Begin(SpriteBlendMode.Additive, SpriteSortMode.BackToFront, SaveStateMode.SaveState);
                {

                    string strpause = "PAUSE...";

                    // The title starts 40 pixels left of centre and 150 above it; with 1280 by 720
                    // that is (600, 210).
                    spriteBatch.DrawString(Puntaje, strpause,
                        new Vector2(windowWidth / 2 - 40, windowHeight / 2 - 150),
                        Color.Gold);


                    // This End sits inside the extra braces, which only open a scope, so the title
                    // batch is closed before the row batch begins.
                    spriteBatch.End();

                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.BackToFront, SaveStateMode.SaveState);

                    // RESUME and EXIT GAME are drawn 120 pixels left of centre at 100 and 50 above
                    // it, controlled by mAlphaValue22 and 23 with the same rule as the main menu:
                    // 255 red, 180 gold, any other value hidden.
                    if (mAlphaValue22 == 255)
                    {
                        string stracept2 = "RESUME";
                        spriteBatch.DrawString(spritefontmenu, stracept2,
                        new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 100),
                        Color.Red);
                    }
                    if (mAlphaValue22 == 180)
                    {
                        string stracept2 = "RESUME";
                        spriteBatch.DrawString(spritefontmenu, stracept2,
                        new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 100),
                        Color.Gold);
                    }
                    // EXIT GAME row, driven by mAlphaValue23; with 1280 by 720 it starts at (520,
                    // 310).
                    if (mAlphaValue23 == 255)
                    {

                        string straexit2 = "EXIT GAME";
                        spriteBatch.DrawString(spritefontmenu, straexit2,
                        new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 50),
                        Color.Red);
                    }
                    if (mAlphaValue23 == 180)
                    {
                        string straexit2 = "EXIT GAME";
                        spriteBatch.DrawString(spritefontmenu, straexit2,
                        new Vector2(windowWidth / 2 - 120, windowHeight / 2 - 50),
                        Color.Gold);
                    }

                    // Closes the row batch; no particle effect is rendered on the pause screen, so
                    // it shows only the gray fill and text.
                    spriteBatch.End();
                }

            }
        }
        #endregion
    }
}
