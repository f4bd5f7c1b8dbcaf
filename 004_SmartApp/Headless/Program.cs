using System;
using Forms.Headless;

namespace SmartApp.Headless
{
    public static class Program
    {
        /// <summary>
        /// Starts the app as the Android head did, then reads the console screen's commands.
        /// --server URL points the app's Local environment at that server and chooses it.
        /// </summary>
        public static void Main(string[] args)
        {
            var server = Array.IndexOf(args, "--server");
            HeadlessApp.Start(server >= 0 && server + 1 < args.Length ? args[server + 1] : null);
            HeadCommands.Add();
            ConsoleScreen.Run(Console.In, Console.Out);
        }
    }
}
