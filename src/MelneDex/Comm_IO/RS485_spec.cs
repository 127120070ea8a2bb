using System.IO.Ports;

namespace MelneDex.Comm_IO
{
    /// <summary>
    /// Simple class used as a structure for passing RS485 comm port configuration information to the RS485 IO Driver.
    /// </summary>
    public class RS485_spec
    {
        private string commPort_;
        private int baudRate_;
        private int dataBits_;
        private StopBits stopBits_;
        private Parity parity_;


        public RS485_spec(string CommPort, int BaudRate, int DataBits, 
            StopBits StopBits, Parity Parity)
        {
            commPort_ = CommPort;
            baudRate_ = BaudRate;
            dataBits_ = DataBits;
            stopBits_ = StopBits;
            parity_ = Parity;
        }

        public string CommPort { get { return commPort_; } }
        public int BaudRate { get { return baudRate_; } }
        public int DataBits { get { return dataBits_; } }
        public StopBits StopBits { get { return stopBits_; } }
        public Parity Parity { get { return parity_; } }
        
        private RS485_spec() { }
    }
}
