/*
 * A named category that holds subcategories, which can be reached by name through the indexer or
 * as a list. Add returns the new subcategory, and rename and delete return a success flag;
 * ICloneable adds Clone.
 */
using System;
using System.Collections.Generic;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IProfileCategory : ICloneable
    {
        string Name { get; set; }

        IProfileSubCategory this[string subCategoryName] { get; }

        IList<IProfileSubCategory> SubCategories { get; }

        bool SubCategoryExists(string name);

        IProfileSubCategory AddSubCategory();
        IProfileSubCategory AddSubCategory(string newSubCategoryName);

        bool UpdateSubCategory(IProfileSubCategory subCategory, string newSubCategoryName);

        bool DeleteSubCategory(IProfileSubCategory subCategory);
    }
}
