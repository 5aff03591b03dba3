// Stand-in for the outside evaluation services: hosts IEvaluateGraphicsCard and vidcards at the
// addresses in App.config until it is stopped, and answers from cards.xml beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using solidworks.evaluategraphicscard;

namespace EvaluateGraphicsCardServer
{
    public static class Program
    {
        public static void Main()
        {
            ServiceHost host = new ServiceHost(new EvaluationService());
            host.Open();
            Console.WriteLine("Listening");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>
    /// Answers both contracts from the tested combinations of vendor, card, OS and driver version
    /// in cards.xml, matched case-insensitively; reports of invalid cards are counted in memory.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class EvaluationService : IEvaluateGraphicsCard, vidcards
    {
        private readonly XDocument m_Cards = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cards.xml"));
        private readonly Dictionary<string, int> m_InvalidCardCounts = new Dictionary<string, int>();

        public EvaluatorResponse EvaluateGraphicsCardForEDrawings(GraphicsCardInfoRequest requestInfo, int edrawingsVersion)
        {
            EvaluatorResponse response = new EvaluatorResponse();
            if (!TestedDrivers(requestInfo.VideoManufacturer, requestInfo.VideoDriverName, requestInfo.OSVersion).Any())
            {
                response.EdrawingsErrMsg = string.Format("{0} {1} is not tested on {2}", requestInfo.VideoManufacturer, requestInfo.VideoDriverName, requestInfo.OSVersion);
            }
            else if (NewerDriver(requestInfo.VideoManufacturer, requestInfo.VideoDriverName, requestInfo.OSVersion, requestInfo.VideoVersion) != "")
            {
                response.EdrawingsRecommendUpdate = 1;
            }
            return response;
        }

        public decimal EDrawingsInvalidCardCount(GraphicsCardInfoRequest invalidCard, int edrawingsVersion)
        {
            return CountInvalidCard(invalidCard.VideoManufacturer, invalidCard.VideoDriverName, invalidCard.VideoVersion, invalidCard.OSVersion);
        }

        public void LogInvalidCard(string VideoManufacturer, string HardwareModel, string VideoDriverName, string VideoVersion, string OSVersion, string edrawingsVersion)
        {
            CountInvalidCard(VideoManufacturer, VideoDriverName, VideoVersion, OSVersion);
        }

        public string GetTestedDriversForVideoCard(string fVendor, string fCard, string fOS, string fSWVersion)
        {
            return string.Join(",", TestedDrivers(fVendor, fCard, fOS).OrderBy(driver => driver));
        }

        public string GetGCInfoToXML()
        {
            return m_Cards.Root.ToString();
        }

        public bool isSupportedVideoCard(string fVendor, string fCard)
        {
            return TestedDrivers(fVendor, fCard, null).Any();
        }

        public string GetDriverInfo(string fVendor, string fCard, string fDriver, string fOS, string fSWVersion)
        {
            return NewerDriver(fVendor, fCard, fOS, fDriver);
        }

        /// <summary>
        /// The tested drivers for vendor and card, on os unless it is null.
        /// </summary>
        private IEnumerable<Version> TestedDrivers(string vendor, string card, string os)
        {
            return from entry in m_Cards.Root.Elements("card")
                   where Matches(entry, "vendor", vendor) && Matches(entry, "name", card) && (os == null || Matches(entry, "os", os))
                   select new Version((string)entry.Attribute("driver"));
        }

        private static bool Matches(XElement entry, string attribute, string value)
        {
            return string.Equals((string)entry.Attribute(attribute), value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The newest tested driver when it is newer than driver, else "".
        /// </summary>
        private string NewerDriver(string vendor, string card, string os, string driver)
        {
            Version newest = TestedDrivers(vendor, card, os).Max();
            Version current;
            Version.TryParse(driver, out current);
            return newest != null && newest > current ? newest.ToString() : "";
        }

        /// <summary>
        /// Counts this report of the card and returns its count so far.
        /// </summary>
        private int CountInvalidCard(params string[] card)
        {
            string key = string.Join("|", card);
            int count;
            m_InvalidCardCounts.TryGetValue(key, out count);
            m_InvalidCardCounts[key] = ++count;
            Console.WriteLine("Invalid card {0} reported {1} time(s)", key, count);
            return count;
        }
    }
}
