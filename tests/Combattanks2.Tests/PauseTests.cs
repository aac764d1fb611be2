/*
 * Checks the pause menu and the game-over path during level 5, reading printed lines counted back
 * from the end and game fields by reflection.
 */
using System;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Combattanks2.Tests
{
    public class PauseTests
    {
        [Fact]
        public void Start_pauses_a_level_A_on_resume_goes_on_and_A_on_exit_game_returns_to_the_lobby()
        {
            GameRun run = new GameRun();
            SoundState paused = SoundState.Stopped;
            // While paused, the action records the level music's state. A resumes, then after 40
            // frames Start pauses again and DPadDown moves to EXIT GAME before A.
            run.Run(GameRun.Easy, "*40", "Start",
                (Action)(() => paused = run.Get<SoundEffectInstance>("nivel05soundinstance").State),
                "A", "*40", "Start", "DPadDown", "A");

            Assert.EndsWith("PAUSE... (Gold) | RESUME (Red) | EXIT GAME (Gold)", run.Lines[^6]);
            Assert.Equal(SoundState.Paused, paused);
            Assert.Contains("LIVES: 7 (Aqua)", run.Lines[^5]);
            Assert.EndsWith("PAUSE... (Gold) | RESUME (Gold) | EXIT GAME (Red)", run.Lines[^2]);
            Assert.Contains("NEW GAME (Red)", run.Screen);
            Assert.Equal("LOBBY", run.State);
        }

        [Fact]
        public void The_last_life_lost_shows_game_over_then_the_lobby_with_five_lives()
        {
            GameRun run = new GameRun();
            // With vidas at 0, the next frame shows the game-over screen with the fire textures.
            // After 120 more frames the lobby is back, and vidas reads 5.
            run.Run(GameRun.Easy, (Action)(() => run.Set("vidas", 0)), "", "*120", "");

            Assert.Contains(@"<Textures\SkyNight> | G (Blue) | A (Blue) | M (Blue) | E (Blue) | OVER  ... (Blue) | <Cloud001 x2> | <Particle004 x8> | <Cloud004 x4>", run.Lines[^3]);
            Assert.Contains("OVER  ...", run.Lines[^2]);
            Assert.Contains("NEW GAME (Red)", run.Screen);
            Assert.Equal(5, run.Get<int>("vidas"));
        }
    }
}
