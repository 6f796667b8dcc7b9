/*
 * A background thread reads standard input into a queue while the main thread builds the scene and
 * steps frames of 1/60 s. After each frame it takes queued lines until quit or a wait: it handles
 * quit and wait itself and passes every other line to HostCommands.Run. When the frames get ahead
 * of real time it sleeps, and on quit it resets PlayerLoop.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene, runs its frames at about 60 a second and applies the
/// commands read one a line from standard input between frames, until quit.
/// </summary>
public static class Program
{
    private const int FramesPerSecond = 60;

    public static void Main()
    {
        ConcurrentQueue<string> commands = new ConcurrentQueue<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Enqueue(line);
            }
        });
        // Background, so a ReadLine still blocked on input does not keep the process alive after
        // quit.
        reader.IsBackground = true;
        reader.Start();

        SceneBuilder.Build();
        Stopwatch clock = Stopwatch.StartNew();
        long frames = 0;
        long waitFrames = 0;
        bool quit = false;
        while (!quit)
        {
            PlayerLoop.Step(1f / FramesPerSecond);
            frames++;
            if (waitFrames > 0)
            {
                waitFrames--;
            }
            // While a wait is running, lines stay queued; they are taken again only once the
            // countdown reaches zero.
            while (!quit && waitFrames == 0 && commands.TryDequeue(out string line))
            {
                string[] words = HostCommands.Words(line);
                if (words[0] == "quit")
                {
                    quit = true;
                }
                else if (words[0] == "wait")
                {
                    if (words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    {
                        // For example, "wait 0.5" gives 30 frames, so the queue is read again
                        // after 30 more steps.
                        waitFrames = (long)Math.Round(seconds * FramesPerSecond);
                    }
                    else
                    {
                        Console.WriteLine("wait needs SECONDS");
                    }
                }
                else
                {
                    HostCommands.Run(line, Console.Out);
                }
            }

            // Milliseconds the frames are ahead of the clock: after 120 frames the target is 2000
            // ms, so if 1950 ms have passed it sleeps 50.
            long ahead = frames * 1000 / FramesPerSecond - clock.ElapsedMilliseconds;
            if (ahead > 0)
            {
                Thread.Sleep((int)ahead);
            }
        }
        PlayerLoop.Reset();
    }
}
