// A stand-in for the game's program: it only shows that it was started, and where.
using System;
using System.IO;

namespace Game
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("Game stand-in started in " + Directory.GetCurrentDirectory());
        }
    }
}
