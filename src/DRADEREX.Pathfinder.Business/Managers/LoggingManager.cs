/*
 * The program's log files: the system log (events the program notes) and the controller
 * communication log (each request to the controller and its response, in hex). Both are buffered
 * and written to their files in batches; a backup flushes the buffers and holds a file's lock
 * while it copies the file, so nothing is written to it meanwhile. The logs' folder is the
 * LogFolder setting (appSettings of the program's .config), by default a Logs folder beside the
 * program.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;

namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// Writes the system and communication logs and guards the log files.
	/// </summary>
	public class LoggingManager
	{
		#region Constants

		/// <summary>Name of the controller communication log file.</summary>
		internal const string COMM_LOG_FILE = "DRADEREX_Comm.log";
		/// <summary>Name of the system log file.</summary>
		internal const string SYSTEM_LOG_FILE = "DRADEREX_System.log";
		/// <summary>Key of the log folder in the program's appSettings.</summary>
		private const string LOG_FOLDER_SETTING = "LogFolder";
		/// <summary>Buffered characters that make a log write.</summary>
		private const int BUFFER_LIMIT = 4096;
		/// <summary>How long a lock is waited for, in milliseconds.</summary>
		private const int LOCK_TIMEOUT = 5000;

		#endregion Constants

		#region Private Members

		private static LoggingManager instance;
		private readonly object commLogLock = new object();
		private readonly object systemLogLock = new object();
		private readonly object bufferLock = new object();
		private readonly StringBuilder systemBuffer = new StringBuilder();
		private readonly StringBuilder commBuffer = new StringBuilder();
		private string logFolder;

		#endregion Private Members

		#region Singleton

		/// <summary>
		/// The one logging manager.
		/// </summary>
		public static LoggingManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LoggingManager();
				}
				return instance;
			}
		}

		private LoggingManager()
		{
			logFolder = ConfigurationManager.AppSettings[LOG_FOLDER_SETTING];
			if (string.IsNullOrEmpty(logFolder))
			{
				logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
			}
		}

		#endregion Singleton

		#region Properties

		/// <summary>
		/// Folder of the log files.
		/// </summary>
		internal string LogFolder
		{
			get { return logFolder; }
			set { logFolder = value; }
		}

		/// <summary>Full path of the communication log.</summary>
		internal string CommLogFilePath
		{
			get { return Path.Combine(logFolder, COMM_LOG_FILE); }
		}

		/// <summary>Full path of the system log.</summary>
		internal string SystemLogFilePath
		{
			get { return Path.Combine(logFolder, SYSTEM_LOG_FILE); }
		}

		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Notes an event in the system log, stamped with the time given.
		/// </summary>
		public void LogSystemEventString(DateTime eventTime, string eventText)
		{
			LogString(systemBuffer, eventTime, eventText);
		}

		/// <summary>
		/// Notes a request sent to the controller (its bytes from the sequence number on) in the
		/// communication log.
		/// </summary>
		public void LogCommRequest(byte[] sendBytes)
		{
			LogString(commBuffer, DateTime.Now, "Request  " + BitConverter.ToString(sendBytes));
		}

		/// <summary>
		/// Notes the controller's response (header, then data) in the communication log.
		/// </summary>
		public void LogCommResponse(byte[] headerBytes, byte[] dataBytes)
		{
			LogString(commBuffer, DateTime.Now, "Response " + BitConverter.ToString(headerBytes) + " " + BitConverter.ToString(dataBytes));
		}

		/// <summary>
		/// Writes what is buffered to the log files.
		/// </summary>
		public void FlushLogBuffers()
		{
			FlushLogBuffer(systemBuffer, systemLogLock, SystemLogFilePath);
			FlushLogBuffer(commBuffer, commLogLock, CommLogFilePath);
		}

		/// <summary>
		/// Takes the communication log's lock; false when it is not free within a few seconds.
		/// </summary>
		public bool LockCommLogFile()
		{
			return Monitor.TryEnter(commLogLock, LOCK_TIMEOUT);
		}

		/// <summary>
		/// Gives back the communication log's lock.
		/// </summary>
		public void UnlockCommLogFile()
		{
			Monitor.Exit(commLogLock);
		}

		/// <summary>
		/// Takes the system log's lock; false when it is not free within a few seconds.
		/// </summary>
		public bool LockSystemLogFile()
		{
			return Monitor.TryEnter(systemLogLock, LOCK_TIMEOUT);
		}

		/// <summary>
		/// Gives back the system log's lock.
		/// </summary>
		public void UnlockSystemLogFile()
		{
			Monitor.Exit(systemLogLock);
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Buffers a line of a log, stamped with the time given; a full buffer is written.
		/// </summary>
		private void LogString(StringBuilder buffer, DateTime eventTime, string eventText)
		{
			bool isFull;
			lock (bufferLock)
			{
				buffer.Append(eventTime.ToString("yyyy-MM-dd HH:mm:ss.fff"));
				buffer.Append(' ');
				buffer.Append(eventText);
				buffer.Append(Environment.NewLine);
				isFull = buffer.Length >= BUFFER_LIMIT;
			}
			if (isFull)
			{
				FlushLogBuffers();
			}
		}

		/// <summary>
		/// Appends what a log's buffer holds to its file, under the file's lock; the file is created,
		/// empty, when nothing was logged, so a backup finds both logs.
		/// </summary>
		private void FlushLogBuffer(StringBuilder buffer, object fileLock, string filePath)
		{
			string text;
			lock (bufferLock)
			{
				text = buffer.ToString();
				buffer.Length = 0;
			}
			lock (fileLock)
			{
				Directory.CreateDirectory(logFolder);
				File.AppendAllText(filePath, text);
			}
		}

		#endregion Private Methods
	}
}
