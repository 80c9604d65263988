// Stand-in for a game controller: loaded into the unchanged game through DOTNET_STARTUP_HOOKS, it
// plugs in one virtual pad and plays the moves read from standard input, one a line:
// "A down", "A up", "stick X Y" (left stick, each -1 to 1, Y up) and "wait MS" (milliseconds).
using System;
using System.Globalization;
using System.Threading;

internal class StartupHook
{
    public static void Initialize()
    {
        new Thread(Play) { IsBackground = true }.Start();
    }

    static void Play()
    {
        while (!VirtualPad.VirtualPad.SdlReady())
        {
            Thread.Sleep(50);
        }
        var pad = new VirtualPad.VirtualPad();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "A" && (words[1] == "down" || words[1] == "up"))
            {
                pad.SetA(words[1] == "down");
            }
            else if (words.Length == 3 && words[0] == "stick")
            {
                pad.SetStick(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
            }
            else if (words.Length == 2 && words[0] == "wait")
            {
                Thread.Sleep(int.Parse(words[1]));
            }
            else if (words.Length > 0)
            {
                Console.Error.WriteLine("VirtualPad: unknown move: " + line);
            }
        }
    }
}
