namespace DRADEREX.Pathfinder.Data.Collections
{
    using System;
    using System.Collections.Generic;
    using DRADEREX.Pathfinder.Data.DataObjects;
    using DRADEREX.Pathfinder.Data.Enums;
    using DRADEREX.Pathfinder.Data.Interfaces;
    using DRADEREX.Pathfinder.Data.Lists;
    using DRADEREX.Pathfinder.Data.Managers;
    using DRADEREX.Pathfinder.Utilities.Formatting;
    using DRADEREX.Pathfinder.Utilities.Structures;

    /// <summary>
    /// Represents a collection of the lists for the material details
    /// </summary>
    public class MaterialDetailListCollection
    {
        private bool isInitialized;
        private List<MaterialDetailList> detailList;

        /// <summary>
        /// Initializes a new instance of the MaterialDetailListCollection class
        /// </summary>
        public MaterialDetailListCollection()
        {
            this.isInitialized = false;
            this.detailList = new List<MaterialDetailList>();
            this.detailList.Add(new MaterialDetailList());
            this.detailList.Add(new MaterialDetailList());
            this.detailList.Add(new MaterialDetailList());
            this.detailList.Add(new MaterialDetailList());
            this.detailList.Add(new MaterialDetailList());
            this.InitializeMaterialDetailLists();
        }

        /// <summary>
        /// Indexer into the collection of material details
        /// </summary>
        /// <param name="materialType">The material type to index on</param>
        /// <returns>The material details for the given material type</returns>
        public MaterialDetailList this[MaterialType materialType]
        {
            get
            {
                if (this.isInitialized)
                {
                    return this.detailList[(int)materialType];
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the collection of material detail lists
        /// </summary>
        public List<MaterialDetailList> Details
        {
            get { return this.detailList; }
        }

        /// <summary>
        /// The method to commit the details in the database
        /// </summary>
        /// <param name="materialType">The material to commit the details for</param>
        /// <returns>A value indicating if the transaction succeeded</returns>
        public bool CommitDetails(MaterialType materialType)
        {
            return DatabaseTransactionManager.Instance.CommitMaterialDetailList(materialType, this[materialType].Material, this[materialType].List);
        }

        /// <summary>
        /// The method that is called to see if a specified thickness exists for a given material type
        /// </summary>
        /// <param name="materialType">The material type to verify</param>
        /// <param name="thickness">The thickness value to verify</param>
        /// <returns>The result of the existence check</returns>
        public bool ThicknessExists(MaterialType materialType, float thickness)
        {
            return !(this.Details[(int)materialType].FindThickness(thickness) == -1);
        }

        /// <summary>
        /// A collection of all material type/thickness value pairs
        /// </summary>
        /// <returns>The collection of value pairs</returns>
        public IList<Pair<string, string>> GetAllMaterialsAndThicknesses()
        {
            IList<Pair<string, string>> results = new List<Pair<string, string>>();

            string formattedMaterial = string.Empty;
            string formattedThickness;

            foreach (MaterialType tempMaterial in Enum.GetValues(typeof(MaterialType)))
            {
                if (tempMaterial != MaterialType.InvalidType)
                {
                    formattedMaterial = tempMaterial.ToString();
                    results.Add(new Pair<string, string>(formattedMaterial, FormatFunctions.ConvertToFormattedString(0f, NumericTextDisplayFormats.BlankWidthFormat, true)));
                    foreach (IMaterialDetail detail in this.Details[(int)tempMaterial])
                    {
                        if (detail.Thickness != 0)
                        {
                            formattedThickness = FormatFunctions.ConvertToFormattedString(detail.Thickness, NumericTextDisplayFormats.BlankWidthFormat, true);
                            results.Add(new Pair<string, string>(formattedMaterial, formattedThickness));
                        }
                    }
                }
            }

            return results;
        }

        private void InitializeMaterialDetailLists()
        {
            this.FillMaterialDetails(MaterialType.Aluminum);
            this.FillMaterialDetails(MaterialType.Copper);
            this.FillMaterialDetails(MaterialType.Stainless);
            this.FillMaterialDetails(MaterialType.Steel);
            this.FillMaterialDetails(MaterialType.Zinc);

            IList<IMaterial> materials = DatabaseLoadManager.Instance.GetMaterials();

            this.detailList[0].Material = materials[0];
            this.detailList[1].Material = materials[1];
            this.detailList[2].Material = materials[2];
            this.detailList[3].Material = materials[3];
            this.detailList[4].Material = materials[4];

            this.isInitialized = true;

            this.VerifySomeDetailsExist(MaterialType.Aluminum);
            this.VerifySomeDetailsExist(MaterialType.Copper);
            this.VerifySomeDetailsExist(MaterialType.Stainless);
            this.VerifySomeDetailsExist(MaterialType.Steel);
            this.VerifySomeDetailsExist(MaterialType.Zinc);
        }

        private void FillMaterialDetails(MaterialType materialType)
        {
            IList<IMaterialDetail> details = DatabaseLoadManager.Instance.GetMaterialDetails(materialType);

            foreach (IMaterialDetail m in details)
            {
                this.detailList[(int)materialType].Add(m);
            }
        }

        private void VerifySomeDetailsExist(MaterialType materialType)
        {
            if (this.detailList[(int)materialType].Count == 0)
            {
                // Need to create a single detail then commit it to the database
                IMaterialDetail newDetail = new MaterialDetail();
                newDetail.MaterialType = materialType;
                newDetail.Thickness = 0.02f;
                newDetail.RadiusAdjustmentPosition = 0.02f;
                newDetail.ClampClosingDistance = 0.02f;
                newDetail.CloseHemPressure = 90;
                newDetail.NormalBendPressure = 50;
                newDetail.OverbendAngle = 0;
                this.detailList[(int)materialType].Add(newDetail);
                this.CommitDetails(materialType);
            }
        }
    }
}
