/*
 * Holds the profile being worked on and answers the questions about it that the screens ask
 * before saving, copying or sequencing it: is it a profile that can be made, and is a name free
 * (profiles in the local and shared databases, categories and sub-categories in the collection).
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Business.Managers
{
	/// <summary>
	/// The current profile and the checks on it.
	/// </summary>
	public class CurrentProfileManager
	{
		#region Private Members

		private static CurrentProfileManager instance;
		private IProfile currentProfile;

		#endregion Private Members

		#region Singleton

		/// <summary>
		/// The one current profile manager.
		/// </summary>
		public static CurrentProfileManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CurrentProfileManager();
				}
				return instance;
			}
		}

		private CurrentProfileManager()
		{
			currentProfile = null;
		}

		#endregion Singleton

		#region Public Properties

		/// <summary>
		/// The profile being drawn, edited, sequenced or run; null before one is opened.
		/// </summary>
		public IProfile CurrentProfile
		{
			get { return currentProfile; }
			set { currentProfile = value; }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Whether the current profile can be made; text gets what is wrong with it (empty when it
		/// is valid).
		/// </summary>
		public bool ValidateCurrentProfile(ref string text)
		{
			if (currentProfile == null)
			{
				text = "No profile is loaded.";
				return false;
			}
			text = DescribeProfileErrors(currentProfile.ProfileFeatureErrors);
			return currentProfile.IsValidProfile;
		}

		/// <summary>
		/// Whether a profile may be saved under the name: it is not empty, and no other profile of
		/// the database it is saved to (shared or local) has it. errorText is a format string whose
		/// {0} takes a line break.
		/// </summary>
		public bool CheckSaveProfileNameConflict(string profileName, int profileID, bool isSharedProfile, out string errorText)
		{
			errorText = string.Empty;
			if (string.IsNullOrEmpty(profileName) || profileName.Trim().Length == 0)
			{
				errorText = "A profile needs a name.{0}Please enter one.";
				return false;
			}

			int networkMatchingID = -1;
			int localMatchingID = -1;
			DatabaseLoadManager.Instance.CheckProfileNameConflicts(profileName, ref networkMatchingID, ref localMatchingID);
			int matchingID = isSharedProfile ? networkMatchingID : localMatchingID;
			if (matchingID != -1 && matchingID != profileID)
			{
				errorText = "A profile named \"" + profileName.Replace("{", "{{").Replace("}", "}}") +
					"\" already exists.{0}Please enter another name.";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Whether a copy may be given the name: it is not empty and no profile of the database the
		/// copy goes to has it (the shared database where uniqueness is enforced, else the local one).
		/// </summary>
		public bool CheckCopyProfileNameConflict(string profileName, int profileID, bool enforceUniqueness, out string invalidMessage)
		{
			invalidMessage = string.Empty;
			if (string.IsNullOrEmpty(profileName) || profileName.Trim().Length == 0)
			{
				invalidMessage = "A profile needs a name. Please enter one.";
				return false;
			}

			int networkMatchingID = -1;
			int localMatchingID = -1;
			DatabaseLoadManager.Instance.CheckProfileNameConflicts(profileName, ref networkMatchingID, ref localMatchingID);
			int matchingID = enforceUniqueness ? networkMatchingID : localMatchingID;
			if (matchingID != -1)
			{
				invalidMessage = string.Format("A profile named \"{0}\" already exists. Please enter another name.", profileName);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Whether no category has the name yet.
		/// </summary>
		public bool CheckCategoryNameConflict(string categoryName)
		{
			return !CollectionManager.Instance.Categories.CategoryExists(categoryName);
		}

		/// <summary>
		/// Whether no sub-category of the category at categoryIndex has the name yet.
		/// </summary>
		public bool CheckSubCategoryNameConflict(int categoryIndex, string subCategoryName)
		{
			return !CollectionManager.Instance.Categories[categoryIndex].SubCategoryExists(subCategoryName);
		}

		#endregion Public Methods

		#region Internal Methods

		/// <summary>
		/// Plain text for each of a profile's feature errors, one per line; empty for none.
		/// </summary>
		internal static string DescribeProfileErrors(ProfileFeatureErrorType errors)
		{
			List<string> lines = new List<string>();
			if ((errors & ProfileFeatureErrorType.NotAtLeastThreeFeatures) != 0)
				lines.Add("A profile needs at least three features.");
			if ((errors & (ProfileFeatureErrorType.StartWithAngle | ProfileFeatureErrorType.StartWithHem | ProfileFeatureErrorType.StartWithRadius)) != 0)
				lines.Add("A profile must start with a segment.");
			if ((errors & (ProfileFeatureErrorType.EndWithAngle | ProfileFeatureErrorType.EndWithHem | ProfileFeatureErrorType.EndWithRadius)) != 0)
				lines.Add("A profile must end with a segment.");
			if ((errors & (ProfileFeatureErrorType.AngleAngle | ProfileFeatureErrorType.AngleHem | ProfileFeatureErrorType.AngleRadius |
				ProfileFeatureErrorType.HemHem | ProfileFeatureErrorType.HemRadius | ProfileFeatureErrorType.RadiusRadius)) != 0)
				lines.Add("Two bends must have a segment between them.");
			if ((errors & ProfileFeatureErrorType.SegmentSegment) != 0)
				lines.Add("Two segments must have a bend between them.");
			return string.Join(Environment.NewLine, lines.ToArray());
		}

		#endregion Internal Methods
	}
}
