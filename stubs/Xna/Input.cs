// Stand-in for XNA Game Studio 3.1: pads and keyboard read from the input lines on standard input
// (see InputLine and the README). Only the members the game calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }

    /// <summary>
    /// One input line: what is held, for how many frames, and whether a dialog shown during it is
    /// cancelled. Format: names separated by spaces, optionally ending with *N; # starts a comment.
    /// </summary>
    internal class InputLine
    {
        internal static InputLine Current = new InputLine();

        internal readonly HashSet<string> Held = new HashSet<string>();
        internal readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        internal int Frames = 1;
        internal bool Cancel;

        static readonly string[] buttons = { "A", "B", "X", "Y", "Start", "Back", "DPadUp", "DPadDown", "DPadLeft", "DPadRight" };
        static readonly string[] axes = { "LeftX", "LeftY", "RightX", "RightY" };

        /// <summary>Returns null for a comment line.</summary>
        internal static InputLine Parse(string text)
        {
            InputLine line = new InputLine();
            text = text.Trim();
            if (text.StartsWith("#"))
            {
                return null;
            }
            int star = text.LastIndexOf('*');
            if (star >= 0 && int.TryParse(text.Substring(star + 1), NumberStyles.None, CultureInfo.InvariantCulture, out int frames))
            {
                line.Frames = frames;
                text = text.Substring(0, star);
            }
            foreach (string word in text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!line.Add(word))
                {
                    Console.Error.WriteLine("unknown input name: " + word);
                }
            }
            return line;
        }

        bool Add(string word)
        {
            if (word == "Cancel")
            {
                Cancel = true;
                return true;
            }
            if (word.StartsWith("Key:"))
            {
                string key = word.Substring(4);
                if (key.Length == 0 || char.IsDigit(key[0]) || !Enum.TryParse(key, false, out Microsoft.Xna.Framework.Input.Keys _))
                {
                    return false;
                }
                Held.Add(word);
                return true;
            }
            string player = "1:";
            if (word.Length > 2 && word[1] == ':' && word[0] >= '1' && word[0] <= '4')
            {
                player = word.Substring(0, 2);
                word = word.Substring(2);
            }
            int eq = word.IndexOf('=');
            if (eq > 0 && Array.IndexOf(axes, word.Substring(0, eq)) >= 0)
            {
                if (!float.TryParse(word.Substring(eq + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) || value < -1 || value > 1)
                {
                    return false;
                }
                Axes[player + word.Substring(0, eq)] = value;
                return true;
            }
            if (Array.IndexOf(buttons, word) < 0)
            {
                return false;
            }
            Held.Add(player + word);
            return true;
        }

        internal bool IsHeld(PlayerIndex index, string name)
        {
            return Held.Contains((int)index + 1 + ":" + name);
        }

        internal float Axis(PlayerIndex index, string name)
        {
            return Axes.TryGetValue((int)index + 1 + ":" + name, out float value) ? value : 0;
        }
    }
}

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState
    {
        Released,
        Pressed
    }

    /// <summary>
    /// Only four keys, numbered 0 to 3 in declaration order, unlike XNA, where each key carries its
    /// Windows virtual-key code (A is 65).
    /// </summary>
    public enum Keys
    {
        A,
        Down,
        Escape,
        Up
    }

    public struct GamePadButtons
    {
        public ButtonState A, B, X, Y, Start, Back;
    }

    public struct GamePadDPad
    {
        public ButtonState Up, Down, Left, Right;
    }

    public struct GamePadThumbSticks
    {
        public Vector2 Left, Right;
    }

    public struct GamePadState
    {
        public GamePadButtons Buttons;
        public GamePadDPad DPad;
        public GamePadThumbSticks ThumbSticks;
    }

    public static class GamePad
    {
        static readonly Vector2[] vibration = new Vector2[4];

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            InputLine line = InputLine.Current;
            GamePadState state = new GamePadState();
            state.Buttons.A = Button(line, playerIndex, "A");
            state.Buttons.B = Button(line, playerIndex, "B");
            state.Buttons.X = Button(line, playerIndex, "X");
            state.Buttons.Y = Button(line, playerIndex, "Y");
            state.Buttons.Start = Button(line, playerIndex, "Start");
            state.Buttons.Back = Button(line, playerIndex, "Back");
            state.DPad.Up = Button(line, playerIndex, "DPadUp");
            state.DPad.Down = Button(line, playerIndex, "DPadDown");
            state.DPad.Left = Button(line, playerIndex, "DPadLeft");
            state.DPad.Right = Button(line, playerIndex, "DPadRight");
            // Stick values pass through exactly as the input line gives them, with no dead zone.
            // XNA's GetState applies one by default.
            state.ThumbSticks.Left = new Vector2(line.Axis(playerIndex, "LeftX"), line.Axis(playerIndex, "LeftY"));
            state.ThumbSticks.Right = new Vector2(line.Axis(playerIndex, "RightX"), line.Axis(playerIndex, "RightY"));
            return state;
        }

        static ButtonState Button(InputLine line, PlayerIndex playerIndex, string name)
        {
            return line.IsHeld(playerIndex, name) ? ButtonState.Pressed : ButtonState.Released;
        }

        /// <summary>No device: the last values are kept.</summary>
        public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            // Always returns true, where XNA returns false for a pad that is not connected.
            vibration[(int)playerIndex] = new Vector2(leftMotor, rightMotor);
            return true;
        }
    }

    public struct KeyboardState
    {
        public bool IsKeyDown(Keys key)
        {
            return InputLine.Current.Held.Contains("Key:" + key);
        }
    }

    public static class Keyboard
    {
        public static KeyboardState GetState()
        {
            // The returned state holds nothing. IsKeyDown reads whichever input line is current
            // when it is called, unlike XNA, where the state is a snapshot taken by GetState.
            return new KeyboardState();
        }
    }
}
