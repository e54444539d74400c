/*
 * Blocks until the file named by the first argument exists, re-checking after each sleep and
 * printing timestamps at start and finish; without arguments it prints usage only.
 */
using System;
using System.Threading;

namespace WaitForFile
{
    class Program
    {
        static public void Main(string[] args)
        {
            // handle arguments correctly
            int interval = 1000;
            if (args.Length < 1)
                Console.WriteLine("Usage: waitForFile <file> [<check_every_ms>]\nWaits until a file exists. \n\n<file>: full or relative path to the file to be waited for.\n[check_every_ms]: optional number of milliseconds after which\n  file existence is re-checked");
            else
            {
                // A second argument replaces the 1000 ms default; non-numeric text makes int.Parse
                // throw.
                if (args.Length > 1)
                    interval = int.Parse(args[1]);
                Console.WriteLine(DateTime.Now + ": Waiting for " + args[0] + "... ");
                // There is no timeout: a path that never appears, or that names a directory, keeps
                // this loop running forever.
                while (!System.IO.File.Exists(args[0]))
                    Thread.Sleep(interval);
                Console.WriteLine(DateTime.Now + ": found.");
            }
        }
    }
}
