namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// The MaterialType is an enumeration that tells the software what type of material it's working with. 
	/// This is used to set new sheets up properly and also to help calculate bend reductions for a given angle.
	/// </summary>
	public enum MaterialType
	{
		/// <summary>
		/// The material is made of Aluminum.
		/// </summary>
		Aluminum = 0,
		/// <summary>
		/// The material is made of Copper.
		/// </summary>
		Copper,
		/// <summary>
		/// The material is made of Stainless Steel.
		/// </summary>
		Stainless,
		/// <summary>
		/// The material is made of steel.
		/// </summary>
		Steel,
		/// <summary>
		/// The material is made of Zinc.
		/// </summary>
		Zinc,
		/// <summary>
		/// The material has an invalid type.
		/// </summary>
		InvalidType,
		/// <summary>
		/// Other names of the invalid type: no material is chosen.
		/// </summary>
		None = InvalidType,
		MaterialTypeNone = InvalidType,
		Undefined = InvalidType,
		UnderDevelopment = InvalidType
	}
}
