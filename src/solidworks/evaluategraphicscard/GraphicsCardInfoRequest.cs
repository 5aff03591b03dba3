namespace solidworks.evaluategraphicscard
{
    /// <summary>
    /// The client's names for the card values. All but HardwareModel stand over the data members,
    /// so the service receives them.
    /// </summary>
    public partial class GraphicsCardInfoRequest
    {
        private string m_HardwareModel;

        /// <summary>
        /// The computer's maker; kept by the client and not sent to the service.
        /// </summary>
        public string HardwareModel
        {
            get { return m_HardwareModel; }
            set { m_HardwareModel = value; }
        }

        public string VideoManufacturer
        {
            get { return videoCardManufacturer; }
            set { videoCardManufacturer = value; }
        }

        public string VideoDriverName
        {
            get { return videoDriverName; }
            set { videoDriverName = value; }
        }

        public string VideoVersion
        {
            get { return videoDriverVersion; }
            set { videoDriverVersion = value; }
        }

        public string OSVersion
        {
            get { return osVersion; }
            set { osVersion = value; }
        }
    }

    /// <summary>
    /// Fault detail of the evaluation service; the client reads none of its members.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceContracts")]
    public class ServiceFault
    {
    }

    /// <summary>
    /// Fault detail of the evaluation service; the client reads none of its members.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CommunicationFault", Namespace="http://schemas.datacontract.org/2004/07/SolidWorks.EvaluateGraphicsCard.ServiceContracts")]
    public class CommunicationFault
    {
    }
}
