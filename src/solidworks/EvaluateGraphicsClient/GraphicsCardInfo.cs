/*
 * Packs a machine's hardware model, video manufacturer, driver name and version, and OS version
 * into a request object, and keeps a graphics mode value beside that request rather than inside
 * it.
 */
using solidworks.evaluategraphicscard;
using SolidWorks.EvaluateGraphicsCard;

namespace SolidWorks.EvaluateGraphicsClient
{
    public class GraphicsCardInfo
    {
        /// <summary>
        /// Created at field initialisation, so the constructor can set its properties directly
        /// without allocating one.
        /// </summary>
        private GraphicsCardInfoRequest m_RequestInfo = new GraphicsCardInfoRequest();
        private EDrawingsGraphicsMode m_GraphicsMode;

        public GraphicsCardInfo(string hardwareModel, string videoManufacturer,
                                string videoDriverName, string videoVersion,
                                string osVersion, EDrawingsGraphicsMode mode)
        {
            m_RequestInfo.HardwareModel = hardwareModel;
            m_RequestInfo.VideoManufacturer = videoManufacturer;
            m_RequestInfo.VideoDriverName = videoDriverName;
            m_RequestInfo.VideoVersion = videoVersion;
            m_RequestInfo.OSVersion = osVersion;
            m_GraphicsMode = mode;
        }

        public GraphicsCardInfoRequest RequestInfo
        {
            get { return m_RequestInfo; }
            // Assigning here replaces the whole request, including everything the constructor
            // filled in.
            set { m_RequestInfo = value; }
        }

        public EDrawingsGraphicsMode GraphicsMode
        {
            get { return m_GraphicsMode; }
            set { m_GraphicsMode = value; }
        }
    }
}
