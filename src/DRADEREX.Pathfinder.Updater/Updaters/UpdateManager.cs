using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

using DRADEREX.Pathfinder.Utilities.Enums;
using DRADEREX.Pathfinder.Utilities.Updater;

namespace DRADEREX.Pathfinder.Updater.Updaters
{
	/// <summary>
	/// Locates application updates in the update folder and starts them. An update is an exe in the
	/// update folder whose file version is newer than the running program's. The update folder is the
	/// program setting "UpdateFolder" (appSettings), by default the folder "Updates" beside the program.
	/// </summary>
	internal class UpdateManager : IUpdateManager
	{
		#region Singleton
		private static readonly UpdateManager instance_ = new UpdateManager();

		public static UpdateManager Instance { get { return instance_;}}
		#endregion

		#region Accessors
		/// <summary>
		/// Folder searched for updates
		/// </summary>
		public string UpdateFolder
		{
			get { return ConfigurationManager.AppSettings["UpdateFolder"] ?? Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Updates");}
		}

		/// <summary>
		/// Newest update found by the last LocateApplicationUpdates; null when none was found
		/// </summary>
		public UpdateManifest AvailableUpdate { get { return availableUpdate_;}}
		#endregion

		#region Attributes
		private UpdateManifest availableUpdate_;
		#endregion

		#region IUpdateManager
		/// <summary>
		/// Looks in the update folder for updates newer than the running program.
		/// </summary>
		/// <returns>Number of updates found</returns>
		public int LocateApplicationUpdates( string sourceProcessName, DRADEREXProduct product)
		{
			this.availableUpdate_ = null;

			if( !Directory.Exists( this.UpdateFolder))
				return 0;

			FileVersionInfo currentApplicationVersion = FileVersionInfo.GetVersionInfo( typeof(UpdateManager).Assembly.Location);
			int updateCount = 0;

			foreach( string updateExeFileName in Directory.GetFiles( this.UpdateFolder, "*.exe"))
			{
				UpdateManifest manifest = new UpdateManifest( updateExeFileName);

				if( !manifest.IsValidUpdate( currentApplicationVersion))
					continue;

				updateCount++;

				if( this.availableUpdate_ == null || manifest.IsValidUpdate( this.availableUpdate_.UpdateExeVersion))
					this.availableUpdate_ = manifest;
			}

			return updateCount;
		}


		/// <summary>
		/// Starts the newest update found, handing it the name of the process it replaces.
		/// </summary>
		public void PerformApplicationUpdate( string sourceProcessName, DRADEREXProduct product)
		{
			if( this.availableUpdate_ == null && this.LocateApplicationUpdates( sourceProcessName, product) == 0)
				return;

			Process.Start( this.availableUpdate_.UpdateExeVersion.FileName, sourceProcessName);
		}
		#endregion
	}
}
