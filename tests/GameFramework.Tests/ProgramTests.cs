/*
 * Runs the built SlotMachine game as its own process and drives it with xdotool. It waits for the
 * window, clicks the menu's Exit button and expects exit code 0, killing the game in finally if it
 * is still running.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace GameFramework.Tests
{
    public class ProgramTests
    {
        static string Xdotool(string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("xdotool", arguments) { RedirectStandardOutput = true }))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot stall
                // the child while the test waits for it.
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(30000));
                return output;
            }
        }

        [Fact]
        public void SlotMachineStartsOnItsMenuAndItsExitButtonEndsIt()
        {
            using (Process game = Process.Start(new ProcessStartInfo("dotnet", "SlotMachine.dll") { WorkingDirectory = AppContext.BaseDirectory }))
            {
                try
                {
                    string window = Xdotool("search --sync --name ^SlotMachine$").Trim();
                    System.Threading.Thread.Sleep(2000);
                    Assert.False(game.HasExited);

                    // The click point is the window position plus the Exit button's middle: four
                    // 50-pixel buttons with three 8-pixel gaps span 224 pixels, so centred in 768
                    // they start at 272; the fourth starts at 272 + 3 * 58 = 446, and its middle
                    // is 446 + 25 = 471.
                    int x = 0, y = 0;
                    // The --shell output has lines starting X= and Y= that give the window's
                    // screen position.
                    foreach (string line in Xdotool("getwindowgeometry --shell " + window).Split('\n'))
                    {
                        if (line.StartsWith("X=")) x = int.Parse(line.Substring(2));
                        if (line.StartsWith("Y=")) y = int.Parse(line.Substring(2));
                    }
                    // Exit is the fourth of the menu's four 50-pixel buttons, stacked 8 apart in the middle of 1024x768.
                    Xdotool("mousemove --sync " + (x + 512) + " " + (y + 471));
                    System.Threading.Thread.Sleep(300);
                    Xdotool("mousedown 1");
                    System.Threading.Thread.Sleep(300);
                    Xdotool("mouseup 1");

                    Assert.True(game.WaitForExit(30000));
                    Assert.Equal(0, game.ExitCode);
                }
                finally
                {
                    if (!game.HasExited)
                        game.Kill();
                }
            }
        }
    }
}
