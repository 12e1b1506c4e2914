// host/ plays the Unity editor's and player's part for this game: the project settings, the
// scenes and prefabs (blank placeholder art), and a player loop driven by typed commands with
// a text view of the screen (see Session).
// Usage: dotnet run --project host [-- SCENE] [--seed N]   (SCENE: TitleScene by default;
// N: UnityEngine.Random.InitState(N), Session.DefaultSeed = 1 by default).
using System;

public static class Program
{
    public static int Main(string[] args)
    {
        string scene = "TitleScene";
        int seed = Session.DefaultSeed;
        // "--" is ignored, and any other bare word sets the scene, so the last one wins. A
        // non-numeric seed makes int.Parse throw before the session starts.
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--seed" && i + 1 < args.Length)
            {
                seed = int.Parse(args[++i]);
            }
            else if (args[i] != "--")
            {
                scene = args[i];
            }
        }

        Session session;
        // Only an ArgumentException from setup is reported here, with exit code 1. Any other
        // exception propagates.
        try
        {
            session = new Session(scene, seed);
        }
        catch (ArgumentException e)
        {
            Console.WriteLine("error: " + e.Message);
            return 1;
        }
        // The empty run returns what loading the first scene printed.
        Console.Write(session.Run(""));
        string line;
        // Stops at end of input or once the session has ended.
        while (!session.Ended && (line = Console.ReadLine()) != null)
        {
            Console.Write(session.Run(line));
        }
        return 0;
    }
}
