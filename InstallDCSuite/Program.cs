/*
 * Waits two seconds, then starts wceload.exe with /noui on the first argument's path, and ignores
 * any failure.
 */
using System.Diagnostics;
using System.Threading;

namespace InstallDCSuite
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Thread.Sleep(2000);
                ProcessStartInfo proInfo = new ProcessStartInfo();
                proInfo.FileName = "\\Windows\\wceload.exe";
                // The quotes keep a path with spaces as one argument; with no arguments, args[0]
                // throws and the empty catch ends the program quietly.
                proInfo.Arguments = "/noui " + '"' + args[0] + '"';
                Process.Start(proInfo);
            }
            catch { }
        }
    }
}
