namespace DRADEREX.Pathfinder.Data.Enums
{
	/// <summary>
	/// Enumerated values for the different display quantities available when using the library explorer.
	/// Our current use of this enumerated value is to determine XxX profiles will be shown.
	/// </summary>
	public enum ProfileDisplayQuantityType : uint
	{
		/// <summary>
		/// Display 2 x 2 or 4 profiles.
		/// </summary>
		TwoByTwo = 4,
		/// <summary>
		/// Display 3 x 3 or 9 profiles.
		/// </summary>
		ThreeByThree = 9,
		/// <summary>
		/// Display 4 x 4 or 16 profiles.
		/// </summary>
		FourByFour = 16,
		/// <summary>
		/// Display 5 x 5 or 25 profiles.
		/// </summary>
		FiveByFive = 25,
		NotSet = 0,
		Nine = ThreeByThree,
		Sixteen = FourByFour,
		TwentyFive = FiveByFive
	}
}
