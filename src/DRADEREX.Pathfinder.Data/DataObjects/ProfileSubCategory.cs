using DRADEREX.Pathfinder.Data.Interfaces;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
	/// <summary>
	/// ProfileSubCategory is the object that represents a subcategory within a profile category.
	/// </summary>
	internal class ProfileSubCategory : IProfileSubCategory
	{
		#region Private Variables
		private string name;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ProfileSubCategory"/> class.
		/// </summary>
		public ProfileSubCategory()
		{
			name = string.Empty;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the name of the subcategory.
		/// </summary>
		/// <value>The name of the subcategory.</value>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		#endregion
	}
}
