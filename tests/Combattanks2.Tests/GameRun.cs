/*
 * Runs one full game session per Run call, with Console input replaced by a scripted reader and
 * Console output captured, then splits the output into Lines for the tests. During the run, the
 * working directory is switched to a fresh temp folder, so the game's relative SavedGames path
 * resolves there. WriteSave fills the same path beforehand. Get, Set and State reach Game1 fields
 * by reflection. Console streams and the working directory are process-wide, so the assembly
 * attribute turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Combattanks2;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Combattanks2.Tests
{
    /// <summary>
    /// Runs the game as Program does, with standard input and output redirected. The script holds
    /// input lines and, between them, actions that reach into the game's state.
    /// </summary>
    public class GameRun
    {
        /// <summary>
        /// Run disposes this game in its finally block, and every test here calls Run once per
        /// GameRun.
        /// </summary>
        public readonly Game1 Game = new Game1();
        public readonly List<string> Lines = new List<string>();
        /// <summary>
        /// Each instance gets its own temp directory, so one test's save file never reaches
        /// another.
        /// </summary>
        public readonly string Folder = Directory.CreateTempSubdirectory("combattanks2").FullName;

        /// <summary>Signs in, enters the lobby and waits until the menu takes A.</summary>
        public static readonly object[] Lobby = { "Start", "Start", "*70" };

        /// <summary>From the title screen to level 5 on Easy.</summary>
        public static readonly object[] Easy = Lobby.Concat(new object[] { "A", "*70", "A" }).ToArray();

        /// <summary>
        /// Console.In, Console.Out and the working directory are restored in finally even if
        /// Game.Run throws. Output is parsed only after a normal return.
        /// </summary>
        public GameRun Run(params object[] script)
        {
            TextReader input = Console.In;
            TextWriter output = Console.Out;
            string directory = Directory.GetCurrentDirectory();
            StringWriter written = new StringWriter();
            Directory.SetCurrentDirectory(Folder);
            Console.SetIn(new Script(script));
            Console.SetOut(written);
            try
            {
                Game.Run();
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
                Directory.SetCurrentDirectory(directory);
                Game.Dispose();
            }
            // Splitting on '\n', dropping empty entries and trimming '\r' gives the same Lines for
            // either line ending. Lines are appended, not replaced.
            Lines.AddRange(written.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.TrimEnd('\r')));
            return this;
        }

        /// <summary>The last printed line.</summary>
        public string Screen
        {
            // Last throws if the run printed nothing.
            get { return Lines.Last(); }
        }

        public string SaveFile
        {
            // GameData.sav inside SavedGames/<window title> under Folder, the folder layout that
            // StorageDevice.OpenContainer creates for a title name.
            get { return Path.Combine(Folder, "SavedGames", Game.Window.Title, "GameData.sav"); }
        }

        /// <summary>Writes a save file as the game does: high score, then level.</summary>
        public void WriteSave(int highscore, int level)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SaveFile));
            // Two Int32 values, 8 bytes in all. File.Create overwrites any existing save.
            using (BinaryWriter writer = new BinaryWriter(File.Create(SaveFile)))
            {
                writer.Write(highscore);
                writer.Write(level);
            }
        }

        public FirstPersonCamera Camera
        {
            // Single throws unless exactly one FirstPersonCamera is among the components.
            get { return Game.Components.OfType<FirstPersonCamera>().Single(); }
        }

        public T Get<T>(string field)
        {
            // The object is unboxed, so T must exactly match a value-type field's type. An unknown
            // name makes Info return null, and the call throws.
            return (T)Info(field).GetValue(Game);
        }

        public void Set(string field, object value)
        {
            Info(field).SetValue(Game, value);
        }

        public string State
        {
            // Tests compare the enum's name, such as LOBBY or LEVEL05.
            get { return Info("currentGameState").GetValue(Game).ToString(); }
        }

        static FieldInfo Info(string field)
        {
            // Finds instance fields of any visibility. Static fields are not found.
            return typeof(Game1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        class Script : TextReader
        {
            readonly Queue<object> items;

            public Script(IEnumerable<object> script)
            {
                // Flattens one level: an object[] item such as GameRun.Easy or a Frames result
                // adds its elements, and any other item is queued as it is.
                items = new Queue<object>(script.SelectMany(item => item is object[] part ? part : new[] { item }));
            }

            public override string ReadLine()
            {
                // Actions run as they are dequeued until a string turns up, which becomes the
                // line. An empty queue returns null, the end of input for the game.
                while (items.Count > 0)
                {
                    object item = items.Dequeue();
                    if (item is Action action)
                    {
                        action();
                    }
                    else
                    {
                        return (string)item;
                    }
                }
                return null;
            }
        }
    }
}
