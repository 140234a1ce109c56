/*
 * Starts the splash form's message loop with the last command-line argument, or an empty string
 * when none is given.
 */
using System;
using System.Windows.Forms;

namespace RoadRunnerLauncher
{
    static class Program
    {

        [MTAThread]
        static void Main(string[] args)
        {
            String commandArg = "";
            foreach (String arg in args)
            {
                commandArg = arg;
            }
            Application.Run(new SplashForm(commandArg));
        }
    }
}
