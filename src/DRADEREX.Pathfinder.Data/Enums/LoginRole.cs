namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// An enumerated type used to describe different users and their associated role and privelege level. It is intended that this
	/// parameter be used to protect against accidental changes to the machines physical setup.
	/// </summary>
	public enum LoginRole	
	{ 
		/// <summary>
		/// User name in the "Demo" role. Privelege level is limited.
		/// </summary>
		Demo = 0, 
		/// <summary>
		/// User is a regular Administrator. Privelege level is high.
		/// </summary>
		Administrator, 
		/// <summary>
		/// User is a regular operator, Privelege level is limited.
		/// </summary>
		Operator, 
		/// <summary>
		/// User is a super user. Nothing is restricted.
		/// </summary>
		God,
		Production
	}
}
