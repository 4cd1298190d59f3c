using System.IO;
using ImagerNet;
using Xunit;

// The stand-ins keep one state for the whole process, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImagerNet.Tests
{
    /// <summary>
    /// Puts barcodes in front of the imager stand-in and opens a new Imager on them.
    /// </summary>
    internal static class Terminal
    {
        public static Imager Open(params string[] rgstrScans)
        {
            File.WriteAllLines("scans.txt", rgstrScans);
            Imager imager = new Imager();
            Assert.True(imager.Open());
            return imager;
        }
    }
}
