using System;
using ImagerNet;

namespace ImagerNet.Example
{
    /// <summary>
    /// Scans with ImagerNet: each line typed on standard input (Enter stands for the trigger) reads
    /// once, and each scan is printed as its type and data.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Imager imager = new Imager();
            imager.ImagerDataEvent += (sender, e) => Console.WriteLine(e.ScanType + " " + e.ScanData);
            imager.Open();
            Console.WriteLine(imager.GetVersionInfo());
            while (Console.ReadLine() != null)
            {
                imager.Read();
            }
            imager.Close();
        }
    }
}
