/*
 * Checks FormatFunctions conversion between the stored inch values and the displayed inch or
 * metric strings. Display format and decimal separator are static globals, so each test sets them
 * before using them.
 */
using DRADEREX.Pathfinder.Utilities.Formatting;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;
using Xunit;

namespace Pathfinder.Tests
{
	/// <summary>
	/// Lengths are stored in inches: the inch formats show them as they are, the metric format in millimetres.
	/// </summary>
	public class FormattingTests
	{
		[Fact]
		public void LengthsAndAnglesFormatInInchAndMetric()
		{
			// The separator is global state, so it is set first to keep earlier tests from
			// changing the output.
			FormatFunctions.GlobalDecimalSeparator = DecimalSeparator.Period;
			FloatingPointFormat length = new FloatingPointFormat(0f, 100f, 7, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL);

			FormatFunctions.GlobalDisplayFormat = DisplayFormat.ENGLISH_DECIMAL_INCH;
			// The format's three decimals give "1.500" in inches.
			Assert.Equal("1.500\"", FormatFunctions.ConvertToFormattedString(1.5f, length, true));
			Assert.Equal(1.5f, FormatFunctions.ConvertToEnglishUnits(1.5f, MeasurementType.LENGTH, DisplayFormat.GLOBAL));

			FormatFunctions.GlobalDisplayFormat = DisplayFormat.METRIC_MILLIMETERS;
			// 1.5 in × 25.4 = 38.1 mm, and this value is expected with one decimal.
			Assert.Equal("38.1mm", FormatFunctions.ConvertToFormattedString(1.5f, length, true));
			// Going back, 38.1 / 25.4 = 1.5. This is compared to 4 decimal places because of float
			// rounding.
			Assert.Equal(1.5f, FormatFunctions.ConvertToEnglishUnits(38.1f, MeasurementType.LENGTH, DisplayFormat.GLOBAL), 4);
			// A long length is stored in feet: 3.048 m typed is 10 ft.
			Assert.Equal(10f, FormatFunctions.ConvertToEnglishUnits(3.048f, MeasurementType.LENGTH_LONG, DisplayFormat.GLOBAL), 4);

			FloatingPointFormat angle = new FloatingPointFormat(0f, 180f, 5, 1, MeasurementType.ANGLE, DisplayFormat.GLOBAL);
			Assert.Equal("90.0\u00b0", FormatFunctions.ConvertToFormattedString(90f, angle, true));
			// Passing true as the fourth argument writes "deg" instead of the degree sign.
			Assert.Equal("90.0deg", FormatFunctions.ConvertToFormattedString(90f, angle, true, true));
		}

		[Fact]
		public void IntegersAndTheDecimalSeparatorFollowTheGlobalSettings()
		{
			FormatFunctions.GlobalDisplayFormat = DisplayFormat.ENGLISH_DECIMAL_INCH;
			FormatFunctions.GlobalDecimalSeparator = DecimalSeparator.Comma;
			FloatingPointFormat length = new FloatingPointFormat(0f, 100f, 7, 3, MeasurementType.LENGTH, DisplayFormat.GLOBAL);
			// With the comma separator 2.25 becomes "2,250". Passing false leaves out the inch
			// mark.
			Assert.Equal("2,250", FormatFunctions.ConvertToFormattedString(2.25f, length, false));

			FormatFunctions.GlobalDecimalSeparator = DecimalSeparator.Period;
			IntegerFormat count = new IntegerFormat(0, 9999, 4, MeasurementType.NONE, DisplayFormat.GLOBAL);
			Assert.Equal("42", FormatFunctions.ConvertToFormattedString(42, count, true));
			// "##0.00" is 6 characters long with 2 after the point, matching the arguments (6, 2).
			Assert.Equal("##0.00", FormatFunctions.CreateFormatString(6, 2));
		}
	}
}
