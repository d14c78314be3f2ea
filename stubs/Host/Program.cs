// Stand-in for the Android head: starts the app here and reads one command a line from standard input,
// printing the page after each (see README.md for the commands).
using System;

namespace SmartTool.Host
{
    public static class Program
    {
        public static void Main()
        {
            AppHost host = AppHost.Start();
            Console.WriteLine(host.Print());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                    Console.WriteLine(host.Do(line));
            }
        }
    }
}
