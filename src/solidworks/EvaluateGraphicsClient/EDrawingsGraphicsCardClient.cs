using System.Linq;
using Microsoft.Win32;
using solidworks.evaluategraphicscard;
using SolidWorks.EvaluateGraphicsCard;
using Settings = eDrawingsGraphicsCardClient.Properties.Settings;

namespace SolidWorks.EvaluateGraphicsClient
{
    /// <summary>
    /// Tells a viewer which graphics mode to use and whether a newer tested driver exists. The
    /// last result is stored under the registry key given to Init; the evaluation service is asked
    /// only when the current card differs from the stored one.
    /// </summary>
    public class EDrawingsGraphicsCardClient
    {
        private const string DisplayAdapterKey = "SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\0000";
        private const string GraphicsModeValue = "GraphicsMode";
        private static readonly string[] CardValueNames = { "HardwareModel", "VideoManufacturer", "VideoDriverName", "VideoVersion", "OSVersion" };

        private string m_RegistryKey;
        private string m_EdrawingsVersion;
        private GraphicsCardInfo m_ReadInfo;
        private bool m_UpdateAvailable;

        /// <summary>
        /// Sets the key under HKEY_CURRENT_USER that holds the stored card record, and the version
        /// sent to the services.
        /// </summary>
        public void Init(string registryKey, string edrawingsVersion)
        {
            m_RegistryKey = registryKey;
            m_EdrawingsVersion = edrawingsVersion;
        }

        /// <summary>
        /// The current card. Until set, it is read once from the machine's registry.
        /// </summary>
        public GraphicsCardInfo ReadInfo
        {
            get
            {
                if (m_ReadInfo == null)
                {
                    m_ReadInfo = new GraphicsCardInfo(ReadMachineValue("HARDWARE\\DESCRIPTION\\System\\BIOS", "SystemManufacturer"),
                                                      ReadMachineValue(DisplayAdapterKey, "ProviderName"),
                                                      ReadMachineValue(DisplayAdapterKey, "DriverDesc"),
                                                      ReadMachineValue(DisplayAdapterKey, "DriverVersion"),
                                                      ReadMachineValue("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName"),
                                                      EDrawingsGraphicsMode.EgmCardNotFound);
                }
                return m_ReadInfo;
            }
            set { m_ReadInfo = value; }
        }

        public string HardwareModel
        {
            get { return ReadInfo.RequestInfo.HardwareModel; }
        }

        public string VideoManufacturer
        {
            get { return ReadInfo.RequestInfo.VideoManufacturer; }
        }

        public string VideoDriverName
        {
            get { return ReadInfo.RequestInfo.VideoDriverName; }
        }

        public string VideoVersion
        {
            get { return ReadInfo.RequestInfo.VideoVersion; }
        }

        public string OSVersion
        {
            get { return ReadInfo.RequestInfo.OSVersion; }
        }

        /// <summary>
        /// Whether the last evaluation found a newer tested driver; false before one.
        /// </summary>
        public bool UpdateAvailable
        {
            get { return m_UpdateAvailable; }
        }

        /// <summary>
        /// EgmCardNotFound for a card without driver name or version, which is reported to the
        /// service; the stored mode while the card is unchanged; else the service's evaluation,
        /// which is then stored.
        /// </summary>
        public EDrawingsGraphicsMode EDrawingsGraphicsMode
        {
            get
            {
                GraphicsCardInfoRequest current = ReadInfo.RequestInfo;
                int version;
                int.TryParse(m_EdrawingsVersion, out version);
                if (string.IsNullOrEmpty(current.VideoDriverName) || string.IsNullOrEmpty(current.VideoVersion))
                {
                    ReportInvalidCard(current, version);
                    return EDrawingsGraphicsMode.EgmCardNotFound;
                }
                GraphicsCardInfo stored = ReadRegistry();
                if (stored != null && CardValues(stored.RequestInfo).SequenceEqual(CardValues(current)))
                {
                    return stored.GraphicsMode;
                }
                ReadInfo.GraphicsMode = Settings.Default.Use_IIS_Server ? EvaluateWithIISServer(current) : Evaluate(current, version);
                WriteRegistry(ReadInfo);
                return ReadInfo.GraphicsMode;
            }
        }

        /// <summary>
        /// Stores the five card values and the mode under the key given to Init.
        /// </summary>
        public void WriteRegistry(GraphicsCardInfo info)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_RegistryKey))
            {
                string[] values = CardValues(info.RequestInfo);
                for (int i = 0; i < CardValueNames.Length; i++)
                {
                    key.SetValue(CardValueNames[i], values[i]);
                }
                key.SetValue(GraphicsModeValue, (int)info.GraphicsMode);
            }
        }

        /// <summary>
        /// Removes the stored card record; the key itself stays.
        /// </summary>
        public void FlushStoredVideoCardInfo()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_RegistryKey, true))
            {
                if (key == null)
                {
                    return;
                }
                foreach (string name in CardValueNames.Concat(new[] { GraphicsModeValue }))
                {
                    key.DeleteValue(name, false);
                }
            }
        }

        /// <summary>
        /// The stored card record, or null when there is none.
        /// </summary>
        private GraphicsCardInfo ReadRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_RegistryKey))
            {
                if (key == null || key.GetValue(GraphicsModeValue) == null)
                {
                    return null;
                }
                string[] values = CardValueNames.Select(name => (string)key.GetValue(name, "")).ToArray();
                return new GraphicsCardInfo(values[0], values[1], values[2], values[3], values[4], (EDrawingsGraphicsMode)(int)key.GetValue(GraphicsModeValue));
            }
        }

        private static string[] CardValues(GraphicsCardInfoRequest request)
        {
            return new[] { request.HardwareModel, request.VideoManufacturer, request.VideoDriverName, request.VideoVersion, request.OSVersion };
        }

        /// <summary>
        /// A missing key or value reads as "".
        /// </summary>
        private static string ReadMachineValue(string keyName, string valueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
            {
                return key == null ? "" : (string)key.GetValue(valueName, "");
            }
        }

        private void ReportInvalidCard(GraphicsCardInfoRequest card, int version)
        {
            if (Settings.Default.Use_IIS_Server)
            {
                vidcardsClient client = new vidcardsClient();
                client.LogInvalidCard(card.VideoManufacturer, card.HardwareModel, card.VideoDriverName, card.VideoVersion, card.OSVersion, m_EdrawingsVersion);
                client.Close();
            }
            else
            {
                EvaluateGraphicsCardClient client = new EvaluateGraphicsCardClient();
                client.EDrawingsInvalidCardCount(card, version);
                client.Close();
            }
        }

        private EDrawingsGraphicsMode Evaluate(GraphicsCardInfoRequest card, int version)
        {
            EvaluateGraphicsCardClient client = new EvaluateGraphicsCardClient();
            EvaluatorResponse response = client.EvaluateGraphicsCardForEDrawings(card, version);
            client.Close();
            m_UpdateAvailable = response.EdrawingsRecommendUpdate != 0;
            return string.IsNullOrEmpty(response.EdrawingsErrMsg) ? EDrawingsGraphicsMode.EgmHardwareOgl : EDrawingsGraphicsMode.EgmSoftwareOgl;
        }

        private EDrawingsGraphicsMode EvaluateWithIISServer(GraphicsCardInfoRequest card)
        {
            vidcardsClient client = new vidcardsClient();
            bool supported = client.isSupportedVideoCard(card.VideoManufacturer, card.VideoDriverName);
            m_UpdateAvailable = !string.IsNullOrEmpty(client.GetDriverInfo(card.VideoManufacturer, card.VideoDriverName, card.VideoVersion, card.OSVersion, m_EdrawingsVersion));
            client.Close();
            return supported ? EDrawingsGraphicsMode.EgmHardwareOgl : EDrawingsGraphicsMode.EgmSoftwareOgl;
        }
    }
}
