/*
 * Builds the SQL text that selects profile rows from the Part table, filtered by whichever
 * criteria a caller has set. Each criterion setter stores its value and raises or clears a
 * matching Specified flag by comparing it with a sentinel: -1 for the IDs, an empty string for
 * text, InvalidType for material and Dual for profile type. QueryCommand reads only those flags.
 * It starts from QuerySelect, appends one clause per flagged criterion in a fixed order joined by
 * AND, and ends with a fixed ORDER BY.
 */
using System;using DRADEREX.Pathfinder.Data.Enums;using DRADEREX.Pathfinder.Data.Interfaces;namespace DRADEREX.Pathfinder.Data.SQL
{
	/// <summary>
	/// Implements the IProfileQueryCriterion interface to define those properties which are
	/// necessary to generate a SQL query based on distinct criterion.
	/// </summary>
	internal class ProfileQueryCriterion : IProfileQueryCriterion
	{
		/// <summary>
		/// Each criterion value pairs with a Specified flag below; the flag, not the value itself,
		/// decides whether QueryCommand writes a clause for it.
		/// </summary>
		private int id;
		private int identifier;
		private string name;
		private string nameOrDescription;
		private string category;
		private string subCategory;
		private MaterialType materialType;
		private ProfileType profileType;
		private bool forceSearchOnProfileType;
		private bool forceSearchOnNetworkID;
		private bool idSpecified;
		private bool identifierSpecified;
		private bool nameSpecified;
		private bool nameOrDescriptionSpecified;
		private bool categorySpecified;
		private bool subCategorySpecified;
		private bool materialTypeSpecified;
		private bool profileTypeSpecified;
		/// <summary>
		/// Starts every criterion at its sentinel with all flags false, so an untouched instance
		/// yields the bare select with no WHERE clause, returning all Part rows in name order.
		/// </summary>
		public ProfileQueryCriterion()
		{
			this.id = -1;
			this.identifier = -1;
			this.name = string.Empty;
			this.nameOrDescription = string.Empty;
			category = string.Empty;
			subCategory = string.Empty;
			materialType = MaterialType.InvalidType;
			profileType = ProfileType.Dual;
			forceSearchOnProfileType = false;
			forceSearchOnNetworkID = false;
			idSpecified = false;
			identifierSpecified = false;
			nameSpecified = false;
			nameOrDescriptionSpecified = false;
			categorySpecified = false;
			subCategorySpecified = false;
			materialTypeSpecified = false;
			profileTypeSpecified = false;
		}
		/// <summary>
		/// Setting -1 clears idSpecified and any other value sets it; assigning the current value
		/// again changes nothing. The other criterion setters follow this pattern with their own
		/// sentinels.
		/// </summary>
		public int ID
		{
			get{ return this.id; }
			set
			{
				if(value != this.id)
				{
					this.id = value;
					if(this.id == -1)
					{
						idSpecified = false;
					}
					else
					{
						idSpecified = true;
					}

				}
			}
		}
		public int Identifier
		{
			get{ return this.identifier; }
			set
			{
				if(value != this.identifier)
				{
					this.identifier = value;
					if(this.identifier == -1)
					{
						identifierSpecified = false;
					}
					else
					{
						identifierSpecified = true;
					}
				}
			}
		}
		/// <summary>
		/// The flag test compares with string.Empty, so null counts as specified; EscapeText passes
		/// null through and string.Format renders it empty, yielding Name LIKE '%%'.
		/// </summary>
		public string Name
		{
			get{ return this.name; }
			set
			{
				if(value != this.name)
				{
					this.name = value;
					if(this.name == string.Empty)
					{
						nameSpecified = false;
					}
					else
					{
						nameSpecified = true;
					}
				}
			}
		}
		public string NameOrDescription
		{
			get{ return this.nameOrDescription; }
			set
			{
				if(value != this.nameOrDescription)
				{
					this.nameOrDescription = value;
					if(this.nameOrDescription == string.Empty)
					{
						nameOrDescriptionSpecified = false;
					}
					else
					{
						nameOrDescriptionSpecified = true;
					}
				}
			}
		}
		public string Category
		{
			get{ return this.category; }
			set
			{
				if(value != this.category)
				{
					this.category = value;
					if(this.category == string.Empty)
					{
						categorySpecified = false;
					}
					else
					{
						categorySpecified = true;
					}
				}
			}
		}
		public string SubCategory
		{
			get{ return this.subCategory; }
			set
			{
				if(value != this.subCategory)
				{
					this.subCategory = value;
					if(this.subCategory == string.Empty)
					{
						subCategorySpecified = false;
					}
					else
					{
						subCategorySpecified = true;
					}
				}
			}
		}
		public MaterialType MaterialType
		{
			get{ return this.materialType; }
			set
			{
				if(value != this.materialType)
				{
					this.materialType = value;
					if(this.materialType == MaterialType.InvalidType)
					{
						materialTypeSpecified = false;
					}
					else
					{
						materialTypeSpecified = true;
					}
				}
			}
		}
		/// <summary>
		/// Dual is the sentinel here, so setting Dual clears the flag and QueryCommand writes no
		/// PartType clause.
		/// </summary>
		public ProfileType ProfileType
		{
			get{ return this.profileType; }
			set
			{
				if(value != this.profileType)
				{
					this.profileType = value;
					if(this.profileType == ProfileType.Dual)
					{
						profileTypeSpecified = false;
					}
					else
					{
						profileTypeSpecified = true;
					}
				}
			}
		}
		public bool ForceSearchOnProfileType
		{
			get{ return forceSearchOnProfileType; }
			set{ forceSearchOnProfileType = value; }
		}
		/// <summary>
		/// When true, an ID criterion matches the NetworkPartID column instead of PartId, and a
		/// profile type criterion is written as PartType = 1 rather than the chosen type.
		/// </summary>
		public bool ForceSearchOnNetworkID
		{
			get{ return forceSearchOnNetworkID; }
			set{ forceSearchOnNetworkID = value; }
		}
		public bool IsIDQuery
		{
			get{ return ( this.id != -1 ); }
		}
		public bool IsIdentifierQuery
		{
			get{ return ( this.identifier != -1 ); }
		}
		public string QueryCommand
		{
			get
			{
				string ProfileListCommand = QuerySelect;
				// WHERE is added only when at least one flag is set; otherwise the ORDER BY
				// follows QuerySelect directly.
				if( idSpecified || identifierSpecified || nameSpecified || nameOrDescriptionSpecified || categorySpecified ||
					subCategorySpecified || materialTypeSpecified || profileTypeSpecified)
				{
					ProfileListCommand += " WHERE ";
				}
				if(idSpecified)
				{
					if(forceSearchOnNetworkID)
					{
						ProfileListCommand += string.Format(" NetworkPartID = {0} ", id);
					}
					else
					{
						ProfileListCommand += string.Format(" PartId = {0} ", id);
					}
					// Each clause appends AND only if some later criterion is flagged, so the text
					// never ends in a dangling AND. Example: ID 12 and Category Roof give PartId =
					// 12 AND Category = 'Roof' before the ORDER BY.
					if(identifierSpecified || nameSpecified || nameOrDescriptionSpecified || categorySpecified ||
						subCategorySpecified || materialTypeSpecified || profileTypeSpecified)
					{
						ProfileListCommand +=" AND ";
					}
				}
				if(identifierSpecified)
				{
					ProfileListCommand += string.Format(" PartIdentifier = {0} ", identifier);
					if(nameSpecified || nameOrDescriptionSpecified || categorySpecified ||
						subCategorySpecified || materialTypeSpecified || profileTypeSpecified)
					{
						ProfileListCommand +=" AND ";
					}

				}
				// Name and NameOrDescription share one clause slot; when both are set, only Name
				// is searched. Both match substrings through LIKE with % on each side.
				if(nameSpecified || nameOrDescriptionSpecified)
				{
					if(nameSpecified)
					{
						ProfileListCommand += string.Format(" ( Name LIKE '%{0}%' ) ", EscapeText(name));
					}
					else
					{
						ProfileListCommand += string.Format(" ( Name LIKE '%{0}%' OR Description LIKE '%{0}%' ) ", EscapeText(nameOrDescription));
					}
					if(categorySpecified || 
						subCategorySpecified || materialTypeSpecified || profileTypeSpecified)
					{
						ProfileListCommand +=" AND ";
					}
				}
				if(categorySpecified)
				{
					ProfileListCommand += string.Format(" Category = '{0}' ", EscapeText(category));
					if(subCategorySpecified || materialTypeSpecified || profileTypeSpecified)
					{
						ProfileListCommand +=" AND ";
					}
				}
				if(subCategorySpecified)
				{
					ProfileListCommand += string.Format(" SubCategory = '{0}' ", EscapeText(subCategory));
					if(materialTypeSpecified || profileTypeSpecified)
					{
						ProfileListCommand +=" AND ";
					}
				}
				if(materialTypeSpecified)
				{
					// Compares against the enum member's name, so MaterialType.Steel becomes
					// MaterialType = 'Steel'.
					ProfileListCommand += string.Format(" MaterialType = '{0}' ", materialType.ToString());
					if(profileTypeSpecified)
					{
						ProfileListCommand +=" AND ";
					}
				}
				if(profileTypeSpecified)
				{
					if(forceSearchOnNetworkID)
					{
						// If we're going to be searching based on the NetworkID we're going to want to identify a graphical profile
						// which means the PartType will be 1. We need to set the query to that here.
						ProfileListCommand += string.Format(" PartType = {0} ", 1);
					}
					else
					{
						ProfileListCommand += string.Format(" PartType = {0} ", (int)profileType);
					}
				}
				// Appended in every case, so results are sorted by name, then description, then
				// part type.
				ProfileListCommand += " ORDER BY Name, Description, PartType ";
				return ProfileListCommand;
			}
		}
		/// <summary>
		/// Doubles single quotes so that the text can be placed inside a quoted SQL literal.
		/// </summary>
		private static string EscapeText(string text)
		{
			// Doubling each single quote keeps text such as it's inside the quoted literal as
			// it''s.
			return text == null ? null : text.Replace("'", "''");
		}
		/// <summary>
		/// Column list and FROM clause that every QueryCommand begins with; filters and ordering
		/// are appended directly after the trailing space.
		/// </summary>
		public static string QuerySelect = "SELECT PartId, PartIdentifier, Name, Description, Category, SubCategory, BlankWidth,  " + 
			" Thickness, MaterialType, Thumbnail, EntryDate, GraphicalPartFlag, OrientationAngle,  " + 
			" PaintOption, PartType, NetworkPartID FROM Part ";
	}
}
