using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, then reads commands from standard input until it ends or the
/// game quits, printing after each what changed on screen.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        Screen screen = new Screen();
        Frames.Step();
        Print(screen);
        string line;
        while (!Frames.quit && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            Commands.Do(line, Console.Out);
            Print(screen);
        }
        Console.WriteLine("the game ends");
    }

    static void Print(Screen screen)
    {
        foreach (string change in screen.Changes())
            Console.WriteLine("  " + change);
    }
}
