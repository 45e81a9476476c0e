using System;
using UnityEngine;

// The example host: plays the engine's part for the scripts. It registers a builder per scene, loads the
// scene named on the command line, then reads commands from standard input, one a line, until quit (also the scripts').
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.RegisterAll();
        HostDriver.LoadScene(args.Length > 0 ? args[0] : "mainMenuScene");
        string line;
        while ((line = Console.ReadLine()) != null && Commands.Run(line))
        {
        }
    }
}
