using System.Text;

namespace MelneDex.Message
{
	public class Uart485_Msg : DRADEREX_Msg
	{
		private string commandString_ = null;
		public string CommandString
		{
			get{return commandString_;}
		}

		public Uart485_Msg()
		{}

		#region Implimentation of abstract DRADEREX_Msg

		/// <summary>
		/// RS485 serial mesages are already formatted so no need for further processing so just
		/// save the passed in string.
		/// </summary>
		/// <param name="initString"></param>
		public override void Initialize(string initString)
		{
			commandString_ = initString;
		}

		/// <summary>
		/// Since there is no CommandID in 485 messages, just save the data string.
		/// </summary>
		/// <param name="commandID"></param>
		/// <param name="data"></param>
		public override void Initialize(ushort commandID, byte [] data)
		{
			//Since there is no CommandID for 485 messages, just save the data string
			this.SetCommandID(commandID);
			this.SetData(data);
		}

		public override string ToString()
		{
			return commandString_;
		}

		public override ushort CommandID()
		{
			//485 messages do not have a commandID
			return 0;
		}

		public override byte [] GetData()
		{
			//return ASCII data
			byte [] data = Encoding.ASCII.GetBytes(commandString_);

			return data;
		}

		public override byte[] GetBinaryMsg()
		{
			//just return ASCII data
			return this.GetData();
		}

		public override int GetDataLength()
		{
			// each ASCII char only takes up one byte after encoding to bytes
			return commandString_.Length;
		}

		public override void SetCommandID(ushort command)
		{
			//485 messages do not have a commandID
		}

		public override void SetData(byte [] data)
		{
			//Keep in ASCII
			commandString_ = Encoding.ASCII.GetString(data);	
		}
		#endregion
	}
}
