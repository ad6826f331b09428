// The start: `dotnet run --project example` plays the game's scene, `-- effects` the scene of the
// two effect scripts. Commands come a line at a time on standard input (see README.md).
using System;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            bool effects = args.Length > 0 && args[0] == "effects";
            Host host = new Host(Console.Out, effects);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // A piped session echoes its commands, so that the output reads as a transcript.
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine("> " + line);
                }
                if (!host.Run(line))
                {
                    break;
                }
            }
        }
    }
}
