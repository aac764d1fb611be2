/*
 * Drives the game with GameRun scripts of button presses and callbacks, then checks the recorded
 * output lines, the final state and the current screen. The three tests cover the storage-device
 * prompt after a cancelled selection, the error path for a damaged save file, and a save-and-load
 * round trip of the high score. The third test also reads the save file directly, which fixes its
 * layout as two 32-bit integers.
 */
using System;
using System.IO;
using Xunit;

namespace Combattanks2.Tests
{
    public class StorageTests
    {
        /// <summary>
        /// Asserts compare only the end of a recorded line, so any prefix before this prompt text
        /// is ignored.
        /// </summary>
        const string StoragePrompt = "A valid storage device is  (LightBlue) | required to play this game:  (LightBlue) | Press X to continue:  (LightBlue)";

        [Fact]
        public void A_cancelled_storage_selector_asks_for_a_device_until_X_picks_one()
        {
            GameRun run = new GameRun().Run("Start", "Start Cancel", "*70", "A", "X", "");

            // The fourth- and third-to-last lines both end with the prompt, which shows it was
            // shown a second time before X picked a device.
            Assert.EndsWith(StoragePrompt, run.Lines[^4]);
            Assert.EndsWith(StoragePrompt, run.Lines[^3]);
            Assert.Equal("LOBBY", run.State);
            Assert.Contains("NEW GAME (Red)", run.Screen);
        }

        [Fact]
        public void A_damaged_save_file_shows_the_read_error_and_returns_to_the_title_screen()
        {
            GameRun run = new GameRun();
            // Three bytes are too short for the two 32-bit values that the round-trip test below
            // reads from the file, so loading this file must fail.
            Directory.CreateDirectory(Path.GetDirectoryName(run.SaveFile));
            File.WriteAllBytes(run.SaveFile, new byte[] { 1, 2, 3 });
            run.Run("Start", "Start", "", "Start");

            Assert.Contains("[message] " + run.Game.Window.Title + ": An error was encountered while reading from the Storage device. Your data will not be loaded or saved. You will now be returned to the Start menu", run.Lines);
            // After the error message, the second-to-last line is the title screen, which shows
            // that control went back to the start menu.
            Assert.EndsWith(@"<Textures\Background> | Press Start to begin... (Green)", run.Lines[^2]);
            Assert.Contains("NEW GAME (Red)", run.Screen);
        }

        [Fact]
        public void GuardaJuego_writes_the_high_score_and_AbreJuego_reads_it_back()
        {
            GameRun run = new GameRun();
            // The first callback sets and saves the values and the second zeroes them and then
            // loads, so the final values can only come from the file.
            run.Run(
                (Action)(() =>
                {
                    run.Set("highscore1", 4321);
                    run.Set("highlevel1", 7);
                    run.Game.GuardaJuego();
                }),
                "",
                (Action)(() =>
                {
                    run.Set("highscore1", 0);
                    run.Set("highlevel1", 0);
                    run.Game.AbreJuego();
                }),
                "");

            // The file holds the high score and then the level, each as an Int32 in the order
            // BinaryReader reads them.
            using (BinaryReader reader = new BinaryReader(File.OpenRead(run.SaveFile)))
            {
                Assert.Equal(4321, reader.ReadInt32());
                Assert.Equal(7, reader.ReadInt32());
            }
            Assert.Equal(4321, run.Get<int>("highscore1"));
            Assert.Equal(7, run.Get<int>("highlevel1"));
        }
    }
}
