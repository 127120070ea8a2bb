using System;

using MelneDex.Message;

namespace MelneDex
{
	/// <summary>
	/// Message Factory returns a new instance of a message based on it's type
	/// </summary>
	internal class MessageFactory
	{
		private Type commType_;

		public MessageFactory(Type	iComm_IO_type)
		{
			commType_ = iComm_IO_type;
		}

		public DRADEREX_Msg GetNewMessage()
		{
			DRADEREX_Msg retval = null;

			switch (commType_.Name)
			{
				case "Foldbus485_IO":
				{
					retval = new FoldbusMessage(0, 0, 0, 0, null);
					break;
				}
				case "FoldbusEthernet_IO":
				{
					retval = new FoldbusMessage(0, 0, 0, 0, null);
					break;
				}
				case "RS485_Comm_IO":
				{
					retval = new Uart485_Msg();
					break;
				}
				default:
				{
					throw new Exception("Unrecognized I/O type");
				}
			}

			return retval;
		}
	}
}
