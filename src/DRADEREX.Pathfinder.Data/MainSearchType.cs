using System;using System.Text;using System.Diagnostics.CodeAnalysis;namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// This just defines the type of list we should be showing on the main screen. We're either
	/// searching for unique profiles, or jobIdentifiers
	/// </summary>
	public enum MainSearchType
	{
		/// <summary>
		/// Dont' do anything yet.
		/// </summary>
		None,
		/// <summary>
		/// Goes through and performs a bulk search for all records that match the specified
		/// JobIdentifier.
		/// </summary>
		JobIdentifier,
		/// <summary>
		/// Goes through and performs a bulk search for all records that match the specified
		/// ProfileIdentifier.
		/// </summary>
		ProfileIdentifier,
		/// <summary>
		/// Goes through and performs a bulk search for all records that match the specified
		/// ProfileName.
		/// </summary>
		ProfileName
	}
}
