// The Unity player's part: loads a scene (Main, or the one named) and runs frames, one command a
// line from standard input. Not part of the game.
using System;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Scenes.Load(args.Length > 0 ? args[0] : "Main");
            PlayerLoop.RunFrame();
            string line;
            while (!Application.isQuitting && (line = Console.ReadLine()) != null)
            {
                Console.Write(Commands.Run(line));
            }
        }
    }
}
