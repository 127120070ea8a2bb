using MelneDex.CommHelperTypes;
using MelneDex.Message;


namespace MelneDex.Comm_IO
{
	/// <summary>
	/// Communications Interface
	/// </summary>
	public interface iComm_IO
	{
		bool IsCommOpen();
		bool OpenCommDevice();
		bool CloseCommDevice();
		int ReceivedBytesCount();

		/// <summary>
		/// Change the timeout used on receiving responses
		/// </summary>
		void SetResponseTimeout(int milliSeconds);

		/// <summary>
		/// This Sets a call back function so that we can log all data being sent over the port.
		/// Note - comm logging will only log each message once, it will not log multiple attempts.
		/// </summary>
		/// <param name="callback"></param>
		void SetLoggingRequestCallback(CommLogRequestCallback callback);

		/// <summary>
		/// This Sets a call back function so that we can log all data being received from a port.
		/// Note - comm logging will only log each response once, it will not log multiple attempts.
		/// </summary>
		/// <param name="callback"></param>
		void SetLoggingResponseCallback(CommLogResponseCallback callback);

		/// <summary>
		/// <para>Send a command using the information in the message object introduced in the second version of the CoreInterface 
		/// This passes all the information to the DAL so it can be used by different communication methods without having
		/// the method names change</para>
		/// </summary>
		/// <param name="msg"></param>
		void SendCommand(DRADEREX_Msg msg);

		/// <summary>
		/// <para>Returns a message object.  We need to know some more information about FoldBus messages, so we pass back the message contents
		/// with the commandID and dataLength included.  Also, we need to handle error responses, indicated by a second byte of 0xE0 and
		/// a 5 byte length.  A second byte of 0xE2 indicates an error trying to write new program memory and also indicates an error response.</para>
		/// </summary>
		DRADEREX_Msg ReadResponse();
	}
}
