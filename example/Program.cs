using System;
using SolidWorks.EvaluateGraphicsClient;

namespace Example
{
    /// <summary>
    /// Plays the viewer's part at start-up: asks the library for the current card, the graphics
    /// mode and whether a newer tested driver exists.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments: the registry key under HKEY_CURRENT_USER and the viewer version.
        /// </summary>
        public static void Main(string[] args)
        {
            EDrawingsGraphicsCardClient client = new EDrawingsGraphicsCardClient();
            client.Init(args.Length > 0 ? args[0] : "Software\\eDrawings\\e2013", args.Length > 1 ? args[1] : "");
            Console.WriteLine("HardwareModel:         " + client.HardwareModel);
            Console.WriteLine("VideoManufacturer:     " + client.VideoManufacturer);
            Console.WriteLine("VideoDriverName:       " + client.VideoDriverName);
            Console.WriteLine("VideoVersion:          " + client.VideoVersion);
            Console.WriteLine("OSVersion:             " + client.OSVersion);
            Console.WriteLine("EDrawingsGraphicsMode: " + client.EDrawingsGraphicsMode);
            Console.WriteLine("UpdateAvailable:       " + client.UpdateAvailable);
        }
    }
}
