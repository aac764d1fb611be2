/*
 * Drives the game through GameRun scripts and checks how the first-person camera moves during
 * level play: walking, falling into a pit or off the track's side, running out of time, pausing,
 * jumping and waiting in the lobby. Each test builds one script of input lines and actions, runs
 * the game once, then reads the printed screen lines, the camera component and game fields fetched
 * by reflection. Actions sit between input lines, so Place and Frames can move the camera or
 * record its state at exact frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace Combattanks2.Tests
{
    public class CameraTests
    {
        /// <summary>
        /// The position the tests expect on a fresh level and after every respawn: X 0, walking
        /// height 110, Z 0.
        /// </summary>
        static readonly Vector3 Start = new Vector3(0, 110, 0);

        /// <summary>Frames holding the input, one screen line each, each followed by an action.</summary>
        static object[] Frames(int count, string input, Action after)
        {
            // Each pair is flattened into one array, and GameRun.Script flattens it again into its
            // queue. Each action runs when the game asks for its next line, so it sees the state
            // left by the frame that took the input. A count of 240 gives 480 items.
            return Enumerable.Range(0, count).SelectMany(frame => new object[] { input, after }).ToArray();
        }

        static Action Place(GameRun run, float x, float z)
        {
            // The closure captures run, so the camera moves only when the script reaches this
            // action, not when Place is called.
            return () => run.Camera.Position = new Vector3(x, 110, z);
        }

        [Fact]
        public void J6_walking_moves_the_camera_along_the_track_while_the_time_counts_down()
        {
            // After Easy, the stick is held forward (LeftY=1) for the frames that *60 asks for.
            GameRun run = new GameRun().Run(GameRun.Easy, "LeftY=1 *60");

            // The second-last line still reads 39 seconds and the last reads 38, so the clock is
            // counting down. A Z below -100 shows that walking forward moves toward negative Z.
            Assert.Contains("TIME: 39:", run.Lines[run.Lines.Count - 2]);
            Assert.Contains("TIME: 38:", run.Screen);
            Assert.True(run.Camera.Position.Z < -100, "camera Z " + run.Camera.Position.Z);
            Assert.Equal(110, run.Camera.Position.Y);
            Assert.Equal(SoundState.Playing, run.Get<SoundEffectInstance>("nivel05soundinstance").State);
        }

        [Fact]
        public void J7_walking_into_a_pit_falls_costs_a_life_and_restarts_the_level_with_fire_and_rumble()
        {
            GameRun run = new GameRun();
            List<Vector3> positions = new List<Vector3>();
            List<int> rumble = new List<int>();
            // The camera starts just short of the pit at Z -7250 and walks for 40 frames. Then 240
            // empty frames each record the camera position and controlvibration.
            run.Run(GameRun.Easy, Place(run, 0, -7250), "LeftY=1 *40",
                Frames(240, "", () => { positions.Add(run.Camera.Position); rumble.Add(run.Get<int>("controlvibration")); }));

            // These are the last 240 printed lines, one per recorded frame, so an index into
            // frames also indexes positions and rumble.
            string[] frames = run.Lines.Skip(run.Lines.Count - 240).ToArray();
            // lost is the first frame that shows 6 lives. The frame before it must still show 7,
            // with the camera below Y 0 and inside the pit's Z range of -7502 to -7317.
            int lost = Array.FindIndex(frames, line => line.Contains("LIVES: 6 "));
            Assert.True(lost > 0, "no life lost");
            Assert.Contains("LIVES: 7 ", frames[lost - 1]);
            Assert.True(positions[lost - 1].Y < 0, "fell to Y " + positions[lost - 1].Y);
            Assert.InRange(positions[lost - 1].Z, -7502, -7317);

            // On the frame of the loss, the camera is back at Start, the clock shows 40:0 and is
            // counting down again one frame later, and controlvibration reads 90 to 100.
            Assert.Equal(Start, positions[lost]);
            Assert.Contains("TIME: 40:0 ", frames[lost]);
            Assert.Contains("TIME: 39:", frames[lost + 1]);
            Assert.InRange(rumble[lost], 90, 100);

            // Fire: Particle004 lives 0.75 s, Cloud004 1 s, Cloud001 2 s.
            string[] fire = { "<Cloud001", "<Particle004", "<Cloud004" };
            // At 60 frames a second, 90 frames is 1.5 s: past the 0.75 s and 1 s lifetimes but
            // inside Cloud001's 2 s. 150 frames is 2.5 s, past all three.
            Assert.DoesNotContain(fire, texture => frames[lost - 1].Contains(texture));
            for (int frame = lost; frame <= lost + 30; frame++)
            {
                Assert.All(fire, texture => Assert.Contains(texture, frames[frame]));
            }
            Assert.Contains("<Cloud001", frames[lost + 90]);
            Assert.DoesNotContain("<Particle004", frames[lost + 90]);
            Assert.DoesNotContain("<Cloud004", frames[lost + 90]);
            Assert.DoesNotContain(fire, texture => frames[lost + 150].Contains(texture));
        }

        [Fact]
        public void J8_running_out_of_time_costs_a_life_and_restarts_the_level()
        {
            GameRun run = new GameRun();
            // timerace is overwritten with 1.5 s, so the 60 frames of the two *30 lines outlast
            // the time left by about half a second.
            run.Run(GameRun.Easy, "LeftY=1 *20", (Action)(() => run.Set("timerace", TimeSpan.FromSeconds(1.5))), "*30", "*30");

            // The second-last line shows 1 second left with 7 lives. The last shows 6 lives with a
            // fresh clock, and the camera is back at Start.
            Assert.Contains("LIVES: 7 (Aqua) | SCORE: 0 (Aqua) | LEVEL: 1 (Aqua) | TREASURES: 0 (Aqua) | TIME: 1:", run.Lines[run.Lines.Count - 2]);
            Assert.Contains("LIVES: 6 (Aqua) | SCORE: 0 (Aqua) | LEVEL: 1 (Aqua) | TREASURES: 0 (Aqua) | TIME: 39:", run.Screen);
            Assert.Equal(Start, run.Camera.Position);
        }

        [Fact]
        public void Paused_the_camera_does_not_move()
        {
            GameRun run = new GameRun();
            Vector3 before = Vector3.Zero;
            // Walks for 40 frames, pauses with Start, records the camera, then holds the stick
            // forward for 60 more frames. The camera must end where it was recorded.
            run.Run(GameRun.Easy, "LeftY=1 *40", "Start", (Action)(() => before = run.Camera.Position), "LeftY=1 *60");

            // Splitting on "] " drops the "[frame N]" prefix, leaving only the screen text.
            Assert.StartsWith("PAUSE...", run.Screen.Split("] ")[1]);
            Assert.Equal(200, run.Camera.controlsalto);
            Assert.True(before.Z < -50, "walked to Z " + before.Z);
            Assert.Equal(before, run.Camera.Position);
        }

        [Fact]
        public void Before_a_game_the_pad_does_not_move_the_camera()
        {
            // The stick, D-pad up, and the stick with D-pad right are each held for 30 frames in
            // the lobby. controleje and controlgamepad must keep 100 and 200, and the camera must
            // stay at Start.
            GameRun run = new GameRun().Run(GameRun.Lobby, "LeftY=1 *30", "DPadUp *30", "LeftX=1 DPadRight *30");

            Assert.Equal("LOBBY", run.State);
            Assert.Equal(100, run.Camera.controleje);
            Assert.Equal(200, run.Camera.controlgamepad);
            Assert.Equal(Start, run.Camera.Position);
        }

        [Fact]
        public void A_walking_jump_from_the_edge_of_a_pit_clears_it()
        {
            // Walking into the same pit without jumping falls: see J7.
            GameRun run = new GameRun();
            float highest = 0;
            // The camera is moved to Z -7290 and jumps with A while walking. 100 frames of stick
            // forward track the highest Y, then 60 idle frames let it land. It must land past
            // -7502, the pit's far Z from J7, with no life lost.
            run.Run(GameRun.Easy, "LeftY=1 *20", Place(run, 0, -7290), "LeftY=1 A",
                Frames(100, "LeftY=1", () => highest = Math.Max(highest, run.Camera.Position.Y)), "*60");

            Assert.True(highest > 150, "highest Y " + highest);
            Assert.True(run.Camera.Position.Z < -7502, "landed at Z " + run.Camera.Position.Z);
            Assert.Equal(110, run.Camera.Position.Y);
            Assert.DoesNotContain(run.Lines, line => line.Contains("LIVES: 6 "));
            Assert.Contains("LIVES: 7 ", run.Screen);
        }

        [Fact]
        public void A_respawn_leaves_no_falling_speed()
        {
            // Falls off the right edge of the track this time (X 226 and beyond).
            GameRun run = new GameRun();
            List<Vector3> positions = new List<Vector3>();
            // The camera is placed at X 220, just inside the side edge, and pushed right for 15
            // frames. Then 150 idle frames record its position.
            run.Run(GameRun.Easy, Place(run, 220, -3000), "LeftX=1 *15", Frames(150, "", () => positions.Add(run.Camera.Position)));

            // The camera starts at Z -3000, so the first recorded Z of 0 marks the respawn.
            int respawn = positions.FindIndex(position => position.Z == 0);
            Assert.True(respawn > 0, "no respawn");
            Assert.True(positions[respawn - 1].Y < 0, "fell to Y " + positions[respawn - 1].Y);
            // Every position from the respawn onward equals Start, so no downward speed carries
            // into the new life. Requiring more than 60 frames after it gives that speed time to
            // show.
            Assert.All(positions.Skip(respawn), position => Assert.Equal(Start, position));
            Assert.True(positions.Count - respawn > 60, "too few frames after the respawn");
            Assert.Contains("LIVES: 6 ", run.Screen);
        }
    }
}
