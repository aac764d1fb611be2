/*
 * Checks the level's pickups and hazards by reaching into Game1's object arrays with reflection;
 * each array named in Kinds holds objects with alive, position and velocity fields. Tests kill
 * every object, place one in front of the camera, and read the next frame's HUD line, parsing its
 * numbers with Hud and Time. Other tests check where dead objects reappear, that nothing is taken
 * mid-jump, and that objects stay put in the lobby.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Xunit;

namespace Combattanks2.Tests
{
    public class PickupTests
    {
        /// <summary>
        /// Game1 field names of the six object arrays. KillAll and the reappearance test walk all
        /// of them.
        /// </summary>
        static readonly string[] Kinds = { "enemyShips", "Cronometers", "Cronometersneg", "Durmientes", "Run", "life" };

        // GameObject is internal to the game, so its fields are reached by reflection.
        static object[] Objects(GameRun run, string kind)
        {
            // Read as object and cast to Array, since the element type is not visible to the
            // tests.
            return ((Array)run.Get<object>(kind)).Cast<object>().ToArray();
        }

        static T Field<T>(object gameObject, string name)
        {
            // Looks up a public field on the object's runtime type. An unknown name makes GetField
            // return null, and the call throws.
            return (T)gameObject.GetType().GetField(name).GetValue(gameObject);
        }

        static void Field(object gameObject, string name, object value)
        {
            gameObject.GetType().GetField(name).SetValue(gameObject, value);
        }

        static void KillAll(GameRun run)
        {
            foreach (object gameObject in Kinds.SelectMany(kind => Objects(run, kind)))
            {
                Field(gameObject, "alive", false);
            }
        }

        /// <summary>Puts the first object of a kind, standing still, right in front of the camera.</summary>
        static object Place(GameRun run, string kind, Vector3 velocity)
        {
            object gameObject = Objects(run, kind)[0];
            Field(gameObject, "alive", true);
            // Y 48 and 5 units toward negative Z, the walking direction, so the next frame takes
            // it.
            Field(gameObject, "position", new Vector3(run.Camera.Position.X, 48, run.Camera.Position.Z - 5));
            Field(gameObject, "velocity", velocity);
            return gameObject;
        }

        /// <summary>Every other object dead (they come back far ahead), one of this kind at the camera.</summary>
        static Action Only(GameRun run, string kind)
        {
            return () =>
            {
                // Killing everything first keeps any other object from being taken in the same
                // frame.
                KillAll(run);
                Place(run, kind, Vector3.Zero);
            };
        }

        static int Hud(string line, string label)
        {
            // Reads the digits between "LABEL: " and the next space, so "LIVES: 8 (Aqua)" gives 8.
            return int.Parse(Regex.Match(line, label + @": (\d+) ").Groups[1].Value);
        }

        static double Time(string line)
        {
            Match time = Regex.Match(line, @"TIME: (\d+):(\d+) ");
            // Seconds plus milliseconds as a fraction, so "TIME: 39:983 " gives 39.983.
            return int.Parse(time.Groups[1].Value) + int.Parse(time.Groups[2].Value) / 1000.0;
        }

        [Fact]
        public void J9_each_pickup_and_hazard_does_its_job_when_taken()
        {
            GameRun run = new GameRun();
            int running = 0;
            int rumble = 0;
            // Each Only action sets up one kind, and the empty line after it plays the frame that
            // takes it. Two extra actions record controlaceleracion right after the Run pickup and
            // controlvibration right after the Durmientes hazard.
            run.Run(GameRun.Easy,
                Only(run, "enemyShips"), "",
                Only(run, "Cronometers"), "",
                Only(run, "Cronometersneg"), "",
                Only(run, "Run"), "", (Action)(() => running = run.Camera.controlaceleracion),
                Only(run, "life"), "",
                Only(run, "Durmientes"), "", (Action)(() => rumble = run.Get<int>("controlvibration")));

            // Easy's final A screen followed by the six pickup frames, in script order.
            string[] lines = run.Lines.Skip(run.Lines.Count - 7).ToArray();
            // One frame at 60 a second, added or taken off because that frame's time passes
            // between two screens.
            const double frame = 1 / 60.0;
            Assert.Contains("LIVES: 7 (Aqua) | SCORE: 0 (Aqua) | LEVEL: 1 (Aqua) | TREASURES: 0 (Aqua)", lines[0]);

            // Treasure.
            Assert.Contains("LIVES: 7 (Aqua) | SCORE: 100 (Aqua) | LEVEL: 1 (Aqua) | TREASURES: 1 (Aqua)", lines[1]);
            // Clock: 5 to 20 s more (the HUD shows whole milliseconds; one frame passes).
            Assert.InRange(Time(lines[2]) - Time(lines[1]) + frame, 5 - 0.002, 20 + 0.002);
            // Negative clock: 1 to 10 s less.
            Assert.InRange(Time(lines[2]) - Time(lines[3]) - frame, 1 - 0.002, 10 + 0.002);
            // Run: 3 to 20 s of running, in frames (Update counts one down in the same frame).
            Assert.InRange(running, 3 * 60 - 1, 20 * 60);
            // Life.
            Assert.Equal(8, Hud(lines[5], "LIVES"));
            // Durmiente: a life lost, rumble and fire.
            Assert.Equal(7, Hud(lines[6], "LIVES"));
            // The same 90 to 100 rumble range that a pit fall gives in CameraTests.
            Assert.InRange(rumble, 90, 100);
            Assert.DoesNotContain("<Particle004", lines[5]);
            Assert.All(new[] { "<Cloud001", "<Particle004", "<Cloud004" }, texture => Assert.Contains(texture, lines[6]));

            // The treasure's score and count survive the life lost to the hazard.
            Assert.Equal(100, Hud(lines[6], "SCORE"));
            Assert.Equal(1, Hud(lines[6], "TREASURES"));
        }

        [Fact]
        public void A_dead_object_comes_back_ahead_of_the_camera_inside_its_box()
        {
            GameRun run = new GameRun();
            // The camera is moved to Z -5000 and every object is killed. One empty frame lets the
            // game bring them back.
            run.Run(GameRun.Easy, (Action)(() =>
            {
                run.Camera.Position = new Vector3(0, 110, -5000);
                KillAll(run);
            }), "");

            object[] all = Kinds.SelectMany(kind => Objects(run, kind)).ToArray();
            Assert.Equal(-5000, run.Camera.Position.Z);
            Assert.All(all, gameObject =>
            {
                Vector3 position = Field<Vector3>(gameObject, "position");
                Vector3 velocity = Field<Vector3>(gameObject, "velocity");
                Assert.True(Field<bool>(gameObject, "alive"));
                Assert.InRange(position.X, -170, 170);
                // Every revived object lies 1000 to 1500 units beyond the camera toward negative
                // Z, within X ±170. It moves only along Z, at a speed between shipMinVelocity and
                // shipMaxVelocity.
                Assert.InRange(position.Z, -5000 - 1500, -5000 - 1000);
                Assert.Equal(0, velocity.X);
                Assert.Equal(0, velocity.Y);
                Assert.InRange(velocity.Z, run.Get<int>("shipMinVelocity"), run.Get<int>("shipMaxVelocity"));
            });
        }

        [Fact]
        public void Nothing_is_taken_during_a_jump_only_after_landing()
        {
            GameRun run = new GameRun();
            int duringJump = -1;
            float height = 0;
            // The jump starts with A while walking, and a treasure at rest is placed in front of
            // the camera. After 30 frames the camera is still above 110 and Treasures is 0. After
            // 90 more it has landed and taken the treasure.
            run.Run(GameRun.Easy, "LeftY=1 A", (Action)(() => Place(run, "enemyShips", Vector3.Zero)), "*30",
                (Action)(() => { duringJump = run.Get<int>("Treasures"); height = run.Camera.Position.Y; }), "*90");

            Assert.True(height > 110, "camera Y " + height);
            Assert.Equal(0, duringJump);
            Assert.Equal(110, run.Camera.Position.Y);
            Assert.Contains("SCORE: 100 (Aqua) | LEVEL: 1 (Aqua) | TREASURES: 1 (Aqua)", run.Screen);
        }

        [Fact]
        public void In_the_lobby_nothing_moves_or_is_taken()
        {
            GameRun run = new GameRun();
            object treasure = null;
            Vector3 placed = Vector3.Zero;
            // The treasure gets a Z velocity of 1.5. After 30 lobby frames, its position,
            // Treasures and Score must all be unchanged.
            run.Run(GameRun.Lobby, (Action)(() =>
            {
                treasure = Place(run, "enemyShips", new Vector3(0, 0, 1.5f));
                placed = Field<Vector3>(treasure, "position");
            }), "*30");

            Assert.Equal("LOBBY", run.State);
            Assert.True(Field<bool>(treasure, "alive"));
            Assert.Equal(placed, Field<Vector3>(treasure, "position"));
            Assert.Equal(0, run.Get<int>("Treasures"));
            Assert.Equal(0, run.Get<int>("Score"));
        }
    }
}
