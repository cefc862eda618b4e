// Stand-in for updater.exe, the separate program that installs a downloaded ConsoleApp1 build; not part of ConsoleApp1.
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace updater
{
    class Program
    {
        static void Main(string[] args)
        {
            while (Process.GetProcessesByName("ConsoleApp1").Length > 0)
            {
                Thread.Sleep(100);
            }
            File.Copy(args[0], args[1], true);
        }
    }
}
