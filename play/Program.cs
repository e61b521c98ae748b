using System;

/// <summary>Starts in the scene named on the command line and reads commands from standard input.</summary>
static class Program
{
    static void Main(string[] args)
    {
        var session = new Session(args.Length > 0 ? args[0] : "MainMenu", "playerprefs.txt");
        for (string line; session.Running && (line = Console.ReadLine()) != null;) session.Do(line);
        session.End();
    }
}
