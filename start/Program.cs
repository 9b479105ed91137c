// The start: like Unity loading the game, it loads the first scene and runs frames, reading the
// player's taps from standard input, one a line (the tap language is in README.md).
using System;

public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while ((line = Console.ReadLine()) != null) Host.Tap(line, Console.Out);
    }
}
