/*
 * Prints each command-line argument, then runs a self-update check against the URL in the
 * updateUrl app setting. It downloads version.txt and compares it byte for byte with the local
 * current.txt. If they differ, it downloads the new executable to temp_ConsoleApp1, starts
 * updater.exe with the temp and target names, copies the new version file over current.txt and
 * kills its own process.
 */
using System;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Configuration;

namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {
            foreach(var a in args)
            {
                Console.WriteLine(a);
            }
            tryUpdate();

        }


        
        
        static void tryUpdate()
        {
            var client = new WebClient();
            var client1 = new WebClient();
            client.Headers.Add("a","a");
            client1.Headers.Add("a", "a");
            try
            {
                // The setting is joined to the file name as-is, so it must end with a path
                // separator.
                client1.DownloadFile(
                    new Uri(ConfigurationManager.AppSettings["updateUrl"] + "version.txt"),
                    "current.version.txt");
                // A missing current.txt makes ReadAllBytes throw, so the catch prints the error
                // and no update is attempted.
                if (!FileEquals("current.version.txt", "current.txt"))
                {
                    client.DownloadFile(
                        new Uri(ConfigurationManager.AppSettings["updateUrl"] + "ConsoleApp1.exe"),
                        "temp_ConsoleApp1");
                    download_Completed();
                }
                else
                {
                    Console.WriteLine("\nNo update required!");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                Console.ReadLine();
            }
            finally
            {
                client.Dispose();
                client1.Dispose();
            }

            Console.WriteLine("\nupdate! Press any key to quit");
            Console.ReadLine();
        }

        static bool FileEquals(string path1,string path2)
        {
            byte[] file1 = File.ReadAllBytes(path1);
            byte[] file2 = File.ReadAllBytes(path2);
            // Different lengths return false without reading further bytes; two empty files count
            // as equal.
            if (file1.Length == file2.Length)
            {
                for (int i = 0; i < file1.Length; i++)
                {
                    if (file1[i] != file2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        static void download_Completed()
        {
            try
            {
                Process.Start("updater.exe",
                              "temp_ConsoleApp1 ConsoleApp1.exe");
                // This runs only after updater.exe starts, so a failed launch leaves the old
                // version recorded.
                File.Copy("current.version.txt", "current.txt", true);
                // Ends the process at once, so tryUpdate's finally block and prompts never run on
                // a successful update.
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

        }
    }

}
