/*
 * Wraps the native write filter calls behind one shared instance and adds three things of its own:
 * a cached enabled flag, a commit of one stored database path, and a DataTable listing the files
 * the filter holds. Initialize must run before CommitVolatileFiles, because it reads the filter
 * state once into isWriteFilterEnabled_ and derives pathToDB_ from dbFileName_. A later change to
 * the filter is not seen until Initialize runs again. Most other methods pass straight through to
 * WriteFilterDLL_Interface and return its result unchanged.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace DRADEREX.Pathfinder.Utilities.WriteFiltering
{
	/// <summary>
	/// A class for manipulating the Write Filter
	/// </summary>
	public class WriteFilterManager
	{
		#region Singleton
		private static readonly Object padlock_ = new Object();

		private static WriteFilterManager instance_ = null;

		/// <summary>
		/// The lock makes the null check and the creation one step, so threads that ask at the same
		/// moment still share a single instance.
		/// </summary>
		public static WriteFilterManager Instance
		{ get { lock (padlock_) { if (instance_ == null) instance_ = new WriteFilterManager(); return instance_; } } }
		#endregion

		#region Private Members

		/// <summary>
		/// Snapshot taken by Initialize; it stays false until Initialize has run.
		/// </summary>
		private bool isWriteFilterEnabled_ = false;
		private string pathToDB_ = String.Empty;
		private string dbFileName_ = String.Empty;

		#endregion


		#region Public Methods

		public bool CommitFile(string Path)
		{
			return WriteFilterDLL_Interface.CommitFile(Path);
		}

		public bool RestoreFile(string Path)
		{
			return WriteFilterDLL_Interface.RestoreFile(Path);
		}

        public void Initialize()
        {
            isWriteFilterEnabled_ = WriteFilterDLL_Interface.IsFilterEnabledCurrentSession();

            bool bExists = File.Exists(dbFileName_);
			if (bExists)
			{
				// Does this file exists
				string sPath = Path.GetFullPath(dbFileName_);
				// Drops the first two characters of the full path, so "C:\Data\db.mdb" becomes
				// "\Data\db.mdb". If the file does not exist, pathToDB_ keeps its previous value.
				pathToDB_ = sPath.Substring(2);
			}
		}

        public bool EnableFilter()
        {
            return WriteFilterDLL_Interface.EnableFilter();
		}

        public bool DisableFilter()
        {
			return WriteFilterDLL_Interface.DisableFilter();
		}

        public bool CommitVolatileFiles()
        {
			bool bRet = true;

			// Reads the snapshot from Initialize, not the live state; when it is false, no commit
			// is tried and the method reports success.
			if (IsWriteFilterEnabled == true)
			{
				// Commit all saved parameters

				bRet = WriteFilterDLL_Interface.CommitFile(pathToDB_);
				if (bRet == false)
				{
					// The message box blocks the calling thread until it is dismissed; false is
					// still returned afterwards.
					MessageBox.Show("Could not commit this path: " + pathToDB_);
				}
			}

			return bRet;
		}

        public bool IsFilterEnabledCurrentSession()
        {
			return WriteFilterDLL_Interface.IsFilterEnabledCurrentSession();
		}

        public bool IsFilterEnabledNextSession()
        {
			return WriteFilterDLL_Interface.IsFilterEnabledNextSession();
		}

        public bool IsVolumeProtectedCurrentSession()
        {
			return WriteFilterDLL_Interface.IsVolumeProtectedCurrentSession();
		}

        public bool IsVolumeProtectedNextSession()
        {
			return WriteFilterDLL_Interface.IsVolumeProtectedNextSession();
		}

        public bool IsCompressionEnabledCurrentSession()
        {
			return WriteFilterDLL_Interface.IsCompressionEnabledCurrentSession();
		}

        public bool IsCompressionEnabledNextSession()
        {
			return WriteFilterDLL_Interface.IsCompressionEnabledNextSession();
		}

        public UInt32 GetMemoryUsage()
        {
			return WriteFilterDLL_Interface.GetMemoryUsage();
		}

        public UInt32 GetCacheThresholdCurrentSession()
        {
			return WriteFilterDLL_Interface.GetCacheThresholdCurrentSession();
		}

        public UInt32 GetCacheThresholdNextSession()
        {
			return WriteFilterDLL_Interface.GetCacheThresholdNextSession();
		}

        public bool IsCachePreAllocationEnabledCurrentSession()
        {
			return WriteFilterDLL_Interface.IsCachePreAllocationEnabledCurrentSession();
		}

        public bool IsCachePreAllocationEnabledNextSession()
        {
			return WriteFilterDLL_Interface.IsCachePreAllocationEnabledNextSession();
		}

        public bool IsWriteFilterEnabled
        {
			get { return isWriteFilterEnabled_; }
		}

        public bool PreAllocateCache()
        {
			return WriteFilterDLL_Interface.EnableCachePreAllocation();
		}

        public bool SetCacheThreshold(uint size)
        {
			return WriteFilterDLL_Interface.SetCacheThreshold(size);
		}

        /// <summary>
        /// Expose the current pathToDB_ file name
        /// </summary>
        public string PathToDB_File
        {
			get { return pathToDB_; }
		}

		#endregion


		#region File Totals

        public DataTable GetFilesTable()
		{
			DataTable dataTable = new DataTable();

			dataTable.Columns.Add("File Name", typeof(string));
			dataTable.Columns.Add("Path", typeof(string));
			dataTable.Columns.Add("Cache Used", typeof(UInt32));
			dataTable.Columns.Add("Open Handles", typeof(UInt32));

			SimpleWriteFilterFile simpleFile = new SimpleWriteFilterFile();
			// FindFirst fills simpleFile in place. Any code other than NoError ends the loop,
			// whether the list has run out or the call failed, so the table holds the rows
			// gathered up to that point and may be empty.
			WriteFilterErrorCodes errorCode = (WriteFilterErrorCodes)WriteFilterDLL_Interface.FindFirst(simpleFile);

			while (errorCode == WriteFilterErrorCodes.NoError)
			{
				DataRow dataRow = dataTable.NewRow();

				// For "\Windows\temp\a.log" the last backslash is at index 13, giving file "a.log"
				// and path "\Windows\temp\". With no backslash, nameStart is -1, so the whole name
				// becomes the file and the path is empty.
				int nameStart = simpleFile.Filename.ToString().LastIndexOf('\\');

				string justFileName = simpleFile.Filename.ToString().Substring(nameStart + 1);
				string PathOnly = simpleFile.Filename.ToString().Substring(0, nameStart + 1);

				dataRow["File Name"] = justFileName;
				dataRow["Path"] = PathOnly;
				dataRow["Cache Used"] = simpleFile.CacheConsumed;
				dataRow["Open Handles"] = simpleFile.OpenHandles;

				dataTable.Rows.Add(dataRow);

				// Each FindNext call is handed a newly created object to fill, rather than the one
				// already stored in the previous row.
				simpleFile = new SimpleWriteFilterFile();
				errorCode = (WriteFilterErrorCodes)WriteFilterDLL_Interface.FindNext(simpleFile);
			}

			return dataTable;
		}


		#endregion

	}
}
