/*
 * Holds a category name and its subcategories, and keeps the database and the in-memory list in
 * step when subcategories are added, renamed or deleted. Each change first calls the
 * DatabaseStoreManager or DatabaseDeleteManager singleton and then adjusts the list. Lookups by
 * name scan the list in order and need an exact match.
 */
using System;
using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
	/// <summary>
	/// ProfileCategory is the object that represents a category that a group of profiles is assigned to.
	/// </summary>
	internal class ProfileCategory : IProfileCategory, ICloneable
	{
		#region Private Variables
		private string name;
        /// <summary>
        /// SubCategories returns this same list, so adding or removing through it skips the
        /// database calls made by the methods below.
        /// </summary>
        private List<IProfileSubCategory> subCategories;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ProfileCategory"/> class.
		/// </summary>
		public ProfileCategory()
		{
			name = string.Empty;
            subCategories = new List<IProfileSubCategory>();
		}
		#endregion

        /// <summary>
        /// Gets the <see cref="DRADEREX.Pathfinder.Data.Interfaces.IProfileSubCategory"/> with the specified sub category name.
        /// </summary>
        /// <value></value>
        public IProfileSubCategory this[string subCategoryName]
        {
            get
            {
                // Returns the first subcategory whose name matches exactly, case included, or null
                // when none does.
                foreach (IProfileSubCategory subCategory in subCategories)
                {
                    if (subCategory.Name == subCategoryName)
                        return subCategory;
                }
                return null;
            }
        }

		#region Public Properties

		/// <summary>
		/// Gets or sets the name of the category.
		/// </summary>
		/// <value>The name of the category.</value>
		public string Name
		{
			get { return name; }
			// Renaming raises no event and writes nothing to the database.
			set { name = value; }
		}

        /// <summary>
        /// Gets the subCategories.
        /// </summary>
        /// <value>The subCategories.</value>
        public IList<IProfileSubCategory> SubCategories
        {
            get { return subCategories; }
        }
		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override string ToString()
		{
			return name;
		}
        /// <summary>
        /// Determines whether the specified name exists.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>
        /// <c>true</c> if the specified name exists; otherwise, <c>false</c>.
        /// </returns>
        public bool SubCategoryExists(string name)
        {
            foreach (IProfileSubCategory subCategory in subCategories)
            {
                if (subCategory.Name == name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the sub category.
        /// </summary>
        public IProfileSubCategory AddSubCategory()
        {
            ProfileSubCategory profileSubCategory = new ProfileSubCategory();
            // The store insert runs before the list add, so if the insert throws, the list is left
            // unchanged. The new subcategory keeps its default name.
            DatabaseStoreManager.Instance.InsertProfileSubCategory(this, profileSubCategory);
            subCategories.Add(profileSubCategory);

            return profileSubCategory;
        }

/// <summary>
/// Adds the sub category.
/// </summary>
/// <param name="subCategoryName">Name of the sub category.</param>
	    public IProfileSubCategory AddSubCategory(string subCategoryName)
        {
            ProfileSubCategory profileSubCategory = new ProfileSubCategory();
            // The name is set before the insert, so the store receives it with the new object.
            profileSubCategory.Name = subCategoryName;
            DatabaseStoreManager.Instance.InsertProfileSubCategory(this, profileSubCategory);
            subCategories.Add(profileSubCategory);

            return profileSubCategory;
        }

        /// <summary>
        /// Updates the sub category.
        /// </summary>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="newSubCategoryName">New name of the sub category.</param>
        public bool UpdateSubCategory(IProfileSubCategory subCategory, string newSubCategoryName)
        {
            // Only subcategories already in this category are renamed. The new name is set in
            // memory before the store call, and the old name is passed along with the renamed
            // object. A false result from the store leaves the new name in memory.
            if (subCategories.Contains(subCategory))
            {
                string oldSubCategoryName = subCategory.Name;
                subCategory.Name = newSubCategoryName;
                return DatabaseStoreManager.Instance.UpdateProfileSubCategory(this, oldSubCategoryName, subCategory);
            }
            return false;
        }

        /// <summary>
        /// Deletes the sub category.
        /// </summary>
        /// <param name="deletedSubCategory">The deletedSubCategory.</param>
        public bool DeleteSubCategory(IProfileSubCategory deletedSubCategory)
        {
            bool profileSubCategoryDeleted = false;
            // Profiles are updated for the removal before the subcategory record is deleted. The
            // list entry is removed only when the delete reports success, and the result is true
            // only if both the delete and the list removal succeed.
            DatabaseStoreManager.Instance.UpdateProfileRemoveSubCategory(this, deletedSubCategory);
            profileSubCategoryDeleted = DatabaseDeleteManager.Instance.DeleteProfileSubCategory(this, deletedSubCategory);
            if (profileSubCategoryDeleted)
                profileSubCategoryDeleted = subCategories.Remove(deletedSubCategory);
            
            return profileSubCategoryDeleted;
        }

	    #endregion
        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
	    public object Clone()
	    {
            // The copy gets the name only and an empty subcategory list; no subcategory objects
            // are shared or copied.
            IProfileCategory newProfileCategory = new ProfileCategory();
            newProfileCategory.Name = name;
            newProfileCategory.SubCategories.Clear();
            return newProfileCategory;
        }

        #endregion
    }
}
