/*
 * Maps five materials between MaterialType values and their localized display names from
 * FormResource, in both directions. Both conversions and the list read the same resource
 * properties, so a name from MaterialTypesInCurrentLanguage converts back to its enum value and
 * then to the same name.
 */
#region Using Directives

using System.Collections.Generic;

using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Business;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

#endregion

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    internal class MaterialTypeManager
    {
        #region Public Methods

        /// <summary>
        /// Builds a new list on every call, so callers may change it freely. The order is Aluminum,
        /// Copper, Stainless, Steel, Zinc, which is the same order the two conversion methods
        /// check.
        /// </summary>
        public static List<string> MaterialTypesInCurrentLanguage()
        {
            List<string> materialTypeList = new List<string>();

            materialTypeList.Add(FormResource.MaterialAluminum);
            materialTypeList.Add(FormResource.MaterialCopper);
            materialTypeList.Add(FormResource.MaterialStainless);
            materialTypeList.Add(FormResource.MaterialSteel);
            materialTypeList.Add(FormResource.MaterialZinc);

            return materialTypeList;
        }

        public static string StringFromMaterialType(MaterialType materialType)
        {
            // Stays null for any enum value that no case below handles, such as UnderDevelopment,
            // so callers can receive null.
            string temp = null;

            switch (materialType)
            {
                case MaterialType.Aluminum:
                    temp = FormResource.MaterialAluminum;
                    break;
                case MaterialType.Copper:
                    temp = FormResource.MaterialCopper;
                    break;
                case MaterialType.Stainless:
                    temp = FormResource.MaterialStainless;
                    break;
                case MaterialType.Steel:
                    temp = FormResource.MaterialSteel;
                    break;
                case MaterialType.Zinc:
                    temp = FormResource.MaterialZinc;
                    break;
            }

            return temp;
        }

        public static MaterialType MaterialTypeFromString(string materialTypeName)
        {
            // The comparison is exact and case-sensitive, so a name with extra spaces, different
            // casing or another language does not match and falls through to UnderDevelopment.
            if (materialTypeName == FormResource.MaterialAluminum)
            {
                return MaterialType.Aluminum;
            }
            else if (materialTypeName == FormResource.MaterialCopper)
            {
                return MaterialType.Copper;
            }
            else if (materialTypeName == FormResource.MaterialStainless)
            {
                return MaterialType.Stainless;
            }
            else if (materialTypeName == FormResource.MaterialSteel)
            {
                return MaterialType.Steel;
            }
            else if (materialTypeName == FormResource.MaterialZinc)
            {
                return MaterialType.Zinc;
            }
            else
            {
                // This is the fallback for every unmatched input, including null.
                return MaterialType.UnderDevelopment;
            }
        }

        #endregion
    }
}
