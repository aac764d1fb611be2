/*
 * Checks trial-mode purchase behaviour and a full-version run through every level. LiveOnly builds
 * the expected refusal line, and the trial tests check that no marketplace line is logged and that
 * trial mode stays on. ToTheEnd returns a callback that moves the camera to a fixed far position,
 * which these tests use to end a level. The full-version test turns off simulated trial mode and
 * ends twelve levels in turn, recording the state after each. It then checks the stats, the HUD,
 * the ship velocities, the saved file and the high-score screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace Combattanks2.Tests
{
    public class TrialTests
    {
        static string LiveOnly(GameRun run)
        {
            return "[message] " + run.Game.Window.Title + ": You must sign In with a live profile that is allowed to purchase content";
        }

        static Action ToTheEnd(GameRun run)
        {
            // The lambda captures run, so it can be built before Run starts and still act on that
            // run's camera when it is called.
            return () => run.Camera.Position = new Vector3(0, 110, -23231);
        }

        [Fact]
        public void The_end_of_a_level_in_the_trial_offers_the_store_to_Live_profiles_only_and_B_goes_to_the_lobby()
        {
            GameRun run = new GameRun();
            run.Run(GameRun.Easy, ToTheEnd(run), "", "X", "B");

            Assert.EndsWith(@"<Textures\fotomenu> | Press X to Buy now (Blue) | Press B to go Lobby  (Red)", run.Lines[^4]);
            Assert.Equal(LiveOnly(run), run.Lines[^3]);
            // No line beginning with "[marketplace]" means the refused profile never reached the
            // store.
            Assert.DoesNotContain(run.Lines, line => line.StartsWith("[marketplace]"));
            Assert.Contains("NEW GAME (Red) | BUY NOW (Gold)", run.Screen);
        }

        [Fact]
        public void Buy_now_in_the_lobby_refuses_a_local_profile_and_buys_nothing()
        {
            GameRun run = new GameRun().Run(GameRun.Lobby, "DPadDown", "A", "");

            Assert.Equal(LiveOnly(run), run.Lines[^3]);
            Assert.DoesNotContain(run.Lines, line => line.StartsWith("[marketplace]"));
            // Trial mode is still on after the refusal, so nothing was bought.
            Assert.True(Guide.IsTrialMode);
            Assert.Contains("BUY NOW (Red)", run.Screen);
        }

        [Fact]
        public void The_full_version_shows_the_stats_and_goes_through_the_twelve_levels_saving_the_high_score()
        {
            GameRun run = new GameRun();
            // With simulated trial mode off, the run behaves as the full version, and level ends
            // lead on to the next level instead of the store screen.
            Guide.SimulateTrialMode = false;
            List<string> states = new List<string>();
            List<object> script = new List<object>(GameRun.Easy);
            // The score is set once to a known value, so the stats screen, the HUD and the saved
            // file can all be checked against 700.
            script.Add((Action)(() => run.Set("Score", 700)));
            // Each pass ends a level, takes an empty step, presses A and then records the state,
            // which gives one entry per level in play order.
            for (int i = 0; i < 12; i++)
            {
                script.Add(ToTheEnd(run));
                script.Add("");
                script.Add("A");
                script.Add((Action)(() => states.Add(run.State)));
            }
            run.Run(script.Concat(new object[] { "*40", "Start", "DPadDown", "A", "*20", "DPadDown", "A" }).ToArray());

            Assert.EndsWith("MISSION STATS (White) | Score: 700 (White) | Treasures: 0 (White)", run.Lines[7]);
            Assert.Contains("LIVES: 8 (Aqua) | SCORE: 700 (Aqua) | LEVEL: 2 (Aqua) | TREASURES: 0 (Aqua) | TIME: 39:", run.Lines[8]);
            // LEVEL05 comes last: the order runs 00–04, then 06–11, then 05.
            Assert.Equal(new[] { "LEVEL00", "LEVEL01", "LEVEL02", "LEVEL03", "LEVEL04", "LEVEL06", "LEVEL07", "LEVEL08", "LEVEL09", "LEVEL10", "LEVEL11", "LEVEL05" }, states);
            Assert.Equal(2, run.Get<int>("shipMinVelocity"));
            Assert.Equal(4, run.Get<int>("shipMaxVelocity"));
            using (BinaryReader reader = new BinaryReader(File.OpenRead(run.SaveFile)))
            {
                Assert.Equal(700, reader.ReadInt32());
                // The file stores level 12, while the screen below shows LEVEL:13.
                Assert.Equal(12, reader.ReadInt32());
            }
            Assert.Contains("HIGHSCORE:700 (AliceBlue) | LEVEL:13 (AliceBlue)", run.Screen);
        }
    }
}
