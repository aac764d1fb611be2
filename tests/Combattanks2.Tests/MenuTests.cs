/*
 * Checks the menu screens by driving the game from the title screen and matching the printed
 * lines, which carry a frame number, the textures drawn and each text item with its colour. The
 * item under the cursor prints in Red and the others in Gold, which is how Highlighted finds the
 * cursor. The tests cover sign-in on either pad, the saved high score read on entering the lobby,
 * cursor stepping and wrapping, difficulty choice, help, promotion and exit.
 */
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Combattanks2.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// The lobby screen as it first appears, with NEW GAME under the cursor.
        /// </summary>
        const string LobbyMenu = @"<Textures\fotomenu> | NEW GAME (Red) | BUY NOW (Gold) | HOW TO PLAY (Gold) | OTHER GAMES (Gold) | EXIT (Gold)";

        static string Highlighted(string line)
        {
            // Single throws unless exactly one item is Red.
            return line.Split(" | ").Single(item => item.EndsWith("(Red)")).Replace(" (Red)", "");
        }

        [Fact]
        public void Starts_on_the_title_screen()
        {
            GameRun run = new GameRun().Run("");
            Assert.Equal(@"[frame 1] <Textures\Background> | Press Start to begin... (Green)", run.Screen);
        }

        [Fact]
        public void Start_signs_in_then_enters_the_lobby_with_the_saved_high_score()
        {
            GameRun run = new GameRun();
            // The save is written before Run, so highscore1 and highlevel1 must come back as 1234
            // and 3.
            run.WriteSave(1234, 3);
            run.Run("Start", "Start");

            Assert.StartsWith("[sign-in]", run.Lines[0]);
            Assert.Equal(@"[frame 1] <Textures\Background> | Press Start to begin... (Green)", run.Lines[1]);
            Assert.StartsWith("[frame 2] " + LobbyMenu, run.Screen);
            Assert.Equal(1234, run.Get<int>("highscore1"));
            Assert.Equal(3, run.Get<int>("highlevel1"));
            Assert.Equal(SoundState.Playing, run.Get<SoundEffectInstance>("nivel04soundinstance").State);
        }

        [Fact]
        public void Start_on_pad_two_signs_in_player_two_whose_A_opens_the_difficulty_menu()
        {
            // The "2:" prefix sends the input from the second pad.
            GameRun run = new GameRun().Run("2:Start", "2:Start", "*70", "2:A");

            Assert.Equal("[sign-in] player two signed in with a local profile (not Live)", run.Lines[0]);
            Assert.StartsWith("[frame 2] " + LobbyMenu, run.Lines[2]);
            Assert.StartsWith(@"<Textures\fotomenu> | EASY (Red) | NORMAL (Gold) | HARD (Gold)", run.Screen.Split("] ")[1]);
        }

        [Fact]
        public void The_lobby_menu_steps_once_a_press_repeats_every_18_frames_and_wraps()
        {
            // "DPadDown *18" steps once, to BUY NOW. "*19" steps twice from there, to OTHER GAMES,
            // so a held press repeats after 18 frames. The "*20" gaps release the button. Stick
            // down, Key:Down, DPadUp, Key:Up and stick up each step once, wrapping EXIT to NEW
            // GAME and back.
            GameRun run = new GameRun().Run(GameRun.Lobby, "DPadDown *18", "*20", "DPadDown *19", "*20",
                "LeftY=-1", "*20", "Key:Down", "*20", "DPadUp", "*20", "Key:Up", "*20", "LeftY=1");

            // Indexes 0 to 3 hold sign-in, title, lobby and the *70 wait. After that, presses and
            // *20 gaps alternate, so the even indexes are the screens after each press.
            string[] steps = run.Lines.Where((line, index) => index >= 4 && index % 2 == 0).Select(Highlighted).ToArray();
            Assert.Equal(new[] { "BUY NOW", "OTHER GAMES", "EXIT", "NEW GAME", "EXIT", "OTHER GAMES", "HOW TO PLAY" }, steps);
        }

        [Theory]
        [InlineData(new string[0], "LIVES: 7 (Aqua)", "TIME: 39:")]
        [InlineData(new[] { "DPadDown" }, "LIVES: 5 (Aqua)", "TIME: 29:")]
        [InlineData(new[] { "DPadDown", "*20", "DPadDown" }, "LIVES: 3 (Aqua)", "TIME: 24:")]
        public void A_difficulty_starts_level_5_with_its_lives_and_time(string[] choose, string lives, string time)
        {
            // choose moves from EASY: no press, one step to NORMAL, or two steps to HARD with a
            // gap so the second press counts as new. The clocks read one frame below 40, 30 and 25
            // seconds.
            GameRun run = new GameRun().Run(GameRun.Lobby, "A", "*70", choose, "A");

            Assert.Equal("LEVEL05", run.State);
            Assert.Contains(lives + " | SCORE: 0 (Aqua) | LEVEL: 1 (Aqua) | TREASURES: 0 (Aqua) | " + time, run.Screen);
            Assert.StartsWith(@"<Textures\Fondolevel05>", run.Screen.Split("] ")[1]);
        }

        [Fact]
        public void B_goes_back_from_the_difficulty_menu_to_the_lobby()
        {
            GameRun run = new GameRun().Run(GameRun.Lobby, "A", "B");

            Assert.StartsWith(@"<Textures\fotomenu> | EASY (Red) | NORMAL (Gold) | HARD (Gold)", run.Lines[^2].Split("] ")[1]);
            Assert.Contains(LobbyMenu, run.Screen);
        }

        [Fact]
        public void How_to_play_shows_two_pages_and_B_goes_back()
        {
            // "DPadDown *19" steps twice, onto HOW TO PLAY. DPadRight and DPadLeft then flip
            // between the controller page and the Help page.
            GameRun run = new GameRun().Run(GameRun.Lobby, "DPadDown *19", "A", "DPadRight", "DPadLeft", "B");

            Assert.EndsWith(@"<Textures\gamepadcontroller> | Press B to go back...:  (Green)", run.Lines[^4]);
            Assert.EndsWith(@"<Textures\Help>", run.Lines[^3]);
            Assert.EndsWith(@"<Textures\gamepadcontroller> | Press B to go back...:  (Green)", run.Lines[^2]);
            Assert.Contains(LobbyMenu, run.Screen);
        }

        [Fact]
        public void Other_games_shows_the_promotion_and_B_goes_back()
        {
            // Two separated DPadUp presses wrap from NEW GAME to EXIT, then up to OTHER GAMES.
            GameRun run = new GameRun().Run(GameRun.Lobby, "DPadUp", "*20", "DPadUp", "A", "B");

            Assert.EndsWith(@"<Textures\Promociongames> | Press B to go Back... (Aquamarine) | Combat tanks (Aquamarine) | The War of the end of the days (Aquamarine)", run.Lines[^2]);
            Assert.Contains(LobbyMenu, run.Screen);
        }

        [Fact]
        public void Exit_in_the_lobby_or_Escape_anywhere_ends_the_game()
        {
            // A on EXIT ends the run at frame 74, so the trailing Start lines are never read.
            // Escape ends the game after the title screen's single line.
            GameRun exit = new GameRun().Run(GameRun.Lobby, "DPadUp", "A", "Start", "Start");
            GameRun escape = new GameRun().Run("Key:Escape", "Start", "Start");

            Assert.StartsWith("[frame 74] ", exit.Screen);
            Assert.Single(escape.Lines);
        }
    }
}
