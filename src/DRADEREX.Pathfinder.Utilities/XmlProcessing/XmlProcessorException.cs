/*
 * Carries an XmlProcessorErrorCode and a message for failures while loading XML. The message and
 * inner exception are kept in its own fields and are also passed to the Exception base. Message
 * declared here hides the base property, so code that reads Message through an Exception reference
 * gets the base text instead.
 */
using System;


namespace DRADEREX.Pathfinder.Utilities.XmlProcessing
{
	public class XmlProcessorException : Exception
	{
		#region Private Members

		private XmlProcessorErrorCode errorCode;
		private string message;
		private Exception innerException;

		#endregion


		#region Constructor

		public XmlProcessorException(XmlProcessorErrorCode errorCode, string message) :
			this(errorCode, message, null) { }


		public XmlProcessorException(XmlProcessorErrorCode errorCode, string message, Exception e) :
			base(message, e)
		{
			this.errorCode = errorCode;
			this.message = message;
			this.innerException = e;
		}


		#endregion


		#region Public Properties

		public XmlProcessorErrorCode ErrorCode
		{
			get { return this.errorCode; }
			set { this.errorCode = value; }
		}


		public string Message
		{
			get { return this.message; }
			set { this.message = value; }
		}


		#endregion
	}
}
