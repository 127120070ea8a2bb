namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// An enumerated type that represents the different brake press types and vendor names so that the software can adapt to the machine
	/// it eventually sends NC code to. This value is stored in the database and is used to tell the software what type it's working with.
    /// An example of this would be the direction that the backgauge moves while inserting material, in the case of a Thalmann Z-Rusher
    /// we need to move away from the operator, for a standard (Jorns or Jouanel) we move toward the operator.
	/// </summary>	
	public enum MachineType	
	{
		/// <summary>
		/// No type has been assigned.
		/// </summary>
		Unassigned,
        /// <summary>
        /// The press brakes are manufactured by Jorns.
        /// </summary>
		Jorns,
        /// <summary>
        /// The press brakes are manufactured by Schecht[l]
        /// </summary>
		Schechtl,
        /// <summary>
        /// The press brakes are manufactured by Premel.
        /// </summary>
		Premel,
        /// <summary>
        /// The press brakes are manufactured by Ralsaza.
        /// </summary>
		Ralsaza,
        /// <summary>
        /// The press brakes are manufactured by Jouanel.
        /// </summary>
		Jouanel,
        /// <summary>
        /// Same as Jouanel, but the controller is install.
        /// </summary>
		JouanelHydraulic,
        /// <summary>
        /// The press brakes are manufactured by Jorns.
        /// </summary>
		JornsFullWithInvertRelays,
        /// <summary>
        /// The press brakes are manufactured by Roper.
        /// </summary>
		Roper,
        /// <summary>
        /// The press brakes are manufactured by Schechtl.
        /// </summary>
		Schechtl305,
        /// <summary>
        /// The press brakes are manufactured by Tahlmann.
        /// </summary>
		Thalmann,
        /// <summary>
		/// The machine is one of the custom sized units built by ASC.
        /// </summary>
		ASC,
        /// <summary>
        /// Our last model, requires the software to have a full copy of the profile in memory.
        /// </summary>
		JornsFull,
		Tensol,
        /// <summary>
        /// Our original zero rear reference machine. Requires some data be sent as negative values.
        /// </summary>
		ThalmannZR,
        /// <summary>
		/// Huge rusher made by ASC
        /// </summary>
		Vector,
        /// <summary>
        /// The 15mm series of machines made by Jouanel
        /// </summary>
		Jouanel15MM,
		None = Unassigned,
		EMPTOR_MACHINE_JORNS = Jorns,
		EMPTOR_MACHINE_RALSAZA = Ralsaza,
		EMPTOR_MACHINE_ROPER = Roper,
		EMPTOR_MACHINE_THALLMAN = Thalmann,
		EMPTOR_MACHINE_ASC = ASC,
		EMPTOR_MACHINE_TENSOL = Tensol,
		EMPTOR_MACHINE_VECTOR = Vector,
		EMPTOR_MACHINE_JOUANEL_15MM = Jouanel15MM,
		EMPTOR_MACHINE_ASC305,
		EMPTOR_MACHINE_BROWN,
		EMPTOR_MACHINE_JOUANEL_MIXERS,
		EMPTOR_MACHINE_MP2T,
		EMPTOR_MACHINE_MP2T305,
		EMPTOR_MACHINE_WIP_INLINE,
		GENERIC,
		Impact,
		PBBDC,
		PRESSMASTER,
		PSA,
		PSB,
		PSX,
		EMPTOR_MACHINE_JORNS_EMP2T = JornsFull,
		EMPTOR_MACHINE_JORNS_MP2T = JornsFullWithInvertRelays
	}
}
