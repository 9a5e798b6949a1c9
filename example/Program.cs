/*
 * Takes a folder, a serial number and a data file name as arguments. It stores the serial number
 * in the folder's device info, saves it and prints the saved XML, then prints the friendly name,
 * app and full path worked out for the data file in that folder.
 */
using System;
using System.IO;
using VALBERIO.Model;

namespace Example
{
    class Program
    {
        /// <summary>
        /// Example &lt;folder&gt; &lt;serial number&gt; &lt;data file name&gt;
        /// </summary>
        static void Main(string[] args)
        {
            DeviceInfoXML di = DeviceInfoXML.LoadFromPath(args[0]);
            di.SerialNum = args[1];
            di.SaveIfModified();
            Console.WriteLine(File.ReadAllText(
                Path.Combine(args[0], DeviceInfoXML.GetFilenameForNonSaveDeletePurpose())));

            DCDataFileDevice dataFile = new DCDataFileDevice();
            dataFile.FileName = args[2];
            dataFile.Path = args[0];
            Console.WriteLine("Friendly name: " + dataFile.DefaultFriendlyName);
            Console.WriteLine("App: " + dataFile.AssociatedApp);
            Console.WriteLine("Full path: " + dataFile.FullPathAndFileName);
        }
    }
}
