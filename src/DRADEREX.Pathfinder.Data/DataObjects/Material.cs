using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.DataObjects
{
  /// <summary>
  /// Data file for a single material type entry in the database.
  /// </summary>
  internal class Material : IMaterial
  {
    #region Class Private Vars

    private MaterialType materialType;
    private float overbendAngle;

    #endregion

    public Material()
      : this(MaterialType.InvalidType, 0)
    {
    }

    public Material( MaterialType materialType, float overbendAngle)
    {
      this.materialType = materialType;
      this.overbendAngle = overbendAngle;
    }

    public MaterialType MaterialType
    {
      get { return materialType; }
      set { materialType = value; }
    }

    public override string ToString() {
      return materialType.ToString();
    }

	}  // End of class Material
}  // End of namespace DRADEREX.Pathfinder.Data.DataObjects
