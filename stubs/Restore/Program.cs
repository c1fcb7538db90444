// Stand-in for the console's Restore.exe: prints the arguments it was started with and exits 0.
using System;

namespace Restore
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("Restore.exe: " + string.Join(" ", args));
            return 0;
        }
    }
}
