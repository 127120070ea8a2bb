/*
 * Describes an update executable on disk: its folder, its creation time used as the release date,
 * its file version and a display description. The constructor that takes a path reads all of these
 * and wraps any failure in DRADEREXCreateObjectException. The parameterless constructor leaves the
 * location and version null. IsValidUpdate compares the update's four-part file version with the
 * running application's.
 */
using System;
using System.IO;
using System.Diagnostics;

using DRADEREX.Pathfinder.Updater.Exceptions;

namespace DRADEREX.Pathfinder.Updater.Updaters
{
	internal class UpdateManifest
	{
		#region Accessors
		public string UpdateLocation{ get { return updateLocation_;}}

		public string Description { get { return description_;}}

		public DateTime ReleaseDate { get { return releasedDate_;}}
		#endregion

		#region Attributes
		private string updateLocation_;

		private string description_;

		private DateTime releasedDate_;

		private FileVersionInfo updateExeVersion_;
		/// <summary>
		/// Version Information For The Update Exe
		/// </summary>
		public FileVersionInfo UpdateExeVersion { get { return updateExeVersion_;}}
		#endregion

		#region Construction
		internal UpdateManifest()
		{
			this.description_ = string.Empty;
			// MinValue stands for an unknown date, and without a version IsValidUpdate returns
			// false for an object built this way.
			this.releasedDate_ = DateTime.MinValue;
		}


		internal UpdateManifest( string updateExeFileName) 
			:this()
		{
			try
			{
				this.releasedDate_ = File.GetCreationTime( updateExeFileName);

				this.updateExeVersion_ = FileVersionInfo.GetVersionInfo( updateExeFileName);

				FileInfo updateExeInfo = new FileInfo( updateExeFileName);

				// The location is the folder that holds the executable, not the executable's own
				// path.
				this.updateLocation_ = updateExeInfo.Directory.FullName;

				this.description_ = string.Format("Product Update To Version:{0} \r\n  Released on:{1}", this.updateExeVersion_.FileVersion, this.releasedDate_);
			}
			catch( Exception exp)
			{
				throw new DRADEREXCreateObjectException( typeof(UpdateManifest), "Could Not Create UpdateManifest Object", exp);
			}
		}
		#endregion

		#region Methods

		internal bool IsValidUpdate( FileVersionInfo currentApplicationVersion)
		{
			if( this.updateExeVersion_ == null)
				return false;

			if( this.updateExeVersion_.FileMajorPart == 0 && this.updateExeVersion_.FileMinorPart == 0
				&& this.updateExeVersion_.FileBuildPart == 0 && this.updateExeVersion_.FilePrivatePart == 0)
				return false;

			if( currentApplicationVersion.FileMajorPart < this.updateExeVersion_.FileMajorPart)
				return true;
			else if( currentApplicationVersion.FileMajorPart == this.updateExeVersion_.FileMajorPart)
			{
				if( currentApplicationVersion.FileMinorPart < this.updateExeVersion_.FileMinorPart)
					return true;
				else if( currentApplicationVersion.FileMinorPart == this.updateExeVersion_.FileMinorPart)
				{
					if( currentApplicationVersion.FileBuildPart < this.updateExeVersion_.FileBuildPart)
						return true;
					else if( currentApplicationVersion.FileBuildPart == this.updateExeVersion_.FileBuildPart)
					{
						if( currentApplicationVersion.FilePrivatePart < this.updateExeVersion_.FilePrivatePart)
							return true;
						else if( currentApplicationVersion.FilePrivatePart == this.updateExeVersion_.FilePrivatePart)
							return false;
					}
				}
			}

			return false;
		}
		#endregion
	}
}
