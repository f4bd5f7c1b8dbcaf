// Stand-in for the phone's display and touch screen on a console: writes the screen whenever it has changed and settled,
// and reads one command a line (tap, type, toggle, back, answer, quit, and the commands a head adds).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Forms.Headless
{
    public static class ConsoleScreen
    {
        private static readonly Dictionary<string, Action<string[]>> _commands = new Dictionary<string, Action<string[]>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Adds a command; its handler gets the words after the verb.</summary>
        public static void AddCommand(string verb, Action<string[]> handler) => _commands[verb] = handler;

        /// <summary>Runs one command line; returns false for quit. Throws for unknown commands and failed actions.</summary>
        public static bool Execute(string line)
        {
            var parts = line.Trim().Split(' ', 2);
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0].ToLowerInvariant())
            {
                case "":
                    break;
                case "quit":
                    return false;
                case "tap":
                    Screen.Tap(rest);
                    break;
                case "type":
                    var field = rest.Split(' ', 2);
                    Screen.Type(field[0], field.Length > 1 ? field[1] : "");
                    break;
                case "toggle":
                    Screen.Toggle(rest);
                    break;
                case "back":
                    if (!Screen.Back())
                    {
                        Console.WriteLine("back: not handled, the app goes to the background");
                    }
                    break;
                case "answer":
                    Screen.Answer(rest);
                    break;
                default:
                    if (!_commands.TryGetValue(parts[0], out var handler))
                    {
                        throw new ArgumentException("unknown command: " + parts[0]);
                    }
                    handler(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                    break;
            }
            return true;
        }

        /// <summary>Writes the screen after each change (once it has stayed the same for 100 ms) and runs the input's commands until quit or its end.</summary>
        public static void Run(TextReader input, TextWriter output)
        {
            output = TextWriter.Synchronized(output);
            string printed = null, last = null;
            var busy = 0;
            using var timer = new Timer(_ =>
            {
                if (Interlocked.Exchange(ref busy, 1) == 1)
                {
                    return;
                }
                string screen;
                try
                {
                    screen = Screen.Render();
                }
                catch (Exception e)
                {
                    screen = "screen error: " + e.Message;
                }
                if (screen == last && screen != printed)
                {
                    output.WriteLine("----------------");
                    output.Write(screen);
                    printed = screen;
                }
                last = screen;
                busy = 0;
            }, null, 0, 100);
            string line;
            while ((line = input.ReadLine()) != null)
            {
                try
                {
                    if (!Execute(line))
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    output.WriteLine("error: " + e.Message);
                }
            }
        }
    }
}
