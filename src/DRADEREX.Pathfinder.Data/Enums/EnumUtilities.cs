/*
 * Maps a parameter's enum type to an array of display strings read from ParameterResource, one
 * string per listed option. ParameterEnumValues holds the full table as a chain of exact type
 * comparisons. Model3SpecificEnumValues cuts two of those types down to a single option and defers
 * to ParameterEnumValues for every other type. Both methods return null when the type has no
 * entry, and both build a new array on each call.
 */
using System;
using DRADEREX.Pathfinder.Data.Resources;
using DRADEREX.Pathfinder.Utilities.Formatting.Enums;

namespace DRADEREX.Pathfinder.Data.Enums
{
    /// <summary>
    /// Has only static methods and no state, so each result depends only on the type passed in and
    /// the current ParameterResource values.
    /// </summary>
    public class EnumUtilities
    {
        /// <summary>
        /// Returns the labels for enumType in the order written in its branch, or null when no
        /// branch matches; a null enumType matches none and also gives null.
        /// </summary>
        public static string[] ParameterEnumValues(Type enumType)
        {
            // Stays null unless a branch below assigns it, which is how an unlisted type reaches
            // the caller as null.
            string[] values = null;
            // The comparisons test exact Type identity, so a nullable or derived form of a listed
            // type falls through every branch.
            if (enumType == typeof(EncoderDirection))
            {
                values = new string[] 
				{ 
					ParameterResource.EncoderDirectionClockwise, 
					ParameterResource.EncoderDirectionCounterClockwise 
				};
            }
            else if (enumType == typeof(StoppingMode))
            {
                values = new string[] 
				{ 
					ParameterResource.StoppingModeAutomatic, 
					ParameterResource.StoppingModeManual 
				};
            }
            else if (enumType == typeof(RaiseTime))
            {
                // This type has four labels, where most types here have two or three.
                values = new string[] 
				{ 
					ParameterResource.RaiseTimeDisabled, ParameterResource.RaiseTime1Second, 
					ParameterResource.RaiseTime2Second, ParameterResource.RaiseTimeMax 
				};
            }
            else if (enumType == typeof(DisplayFormat))
            {
                values = new string[] 
				{ 
					ParameterResource.DisplayFormatDecimalInch, 
					ParameterResource.DisplayFormatMillimeter 
				};
            }
            else if (enumType == typeof(OperatorMode))
            {
                values = new string[]
                {
                    ParameterResource.OperatorMode1Man, 
					ParameterResource.OperatorMode2Man,
					ParameterResource.OperatorModeKeySwitch
                };
            }
            else if (enumType == typeof(Choice))
            {
                values = new string[]
                {
                    ParameterResource.ChoiceNo, 
					ParameterResource.ChoiceYes
                };
            }
            else if (enumType == typeof(OutputVoltage))
            {
                values = new string[]
                {
                    ParameterResource.OutputVoltage0_10, 
					ParameterResource.OutputVoltage10_10
                };
            }
            else if (enumType == typeof(Polarity))
            {
                values = new string[]
                {
                    ParameterResource.PolarityNormal, 
					ParameterResource.PolarityInverted
                };
            }
            else if (enumType == typeof(ADCInputType))
            {
                values = new string[]
                {
                    ParameterResource.ADCInputType0_5V, 
					ParameterResource.ADCInputType0_10mA,
					ParameterResource.ADCInputType0_20mA
                };
            }
            else if (enumType == typeof(DateFormat))
            {
                values = new string[]
                {
                    ParameterResource.DateFormatMDY, 
					ParameterResource.DateFormatDMY,
					ParameterResource.DateFormatYMD
                };
            }
            else if (enumType == typeof(TimeFormat))
            {
                values = new string[]
                {
                    ParameterResource.TimeFormat12Hour, 
					ParameterResource.TimeFormat24Hour	
                };
            }
            else if (enumType == typeof(DateSeparator))
            {
                values = new string[]
                {
                    ParameterResource.DateSeparatorSlash, 
					ParameterResource.DateSeparatorHyphen,
					ParameterResource.DateSeparatorPeriod
                };
            }
            else if (enumType == typeof(DecimalSeparator))
            {
                values = new string[]
                {
                    ParameterResource.DecimalSeparatorPeriod,
					ParameterResource.DecimalSeparatorComma
                };
            }
            else if (enumType == typeof(ProfileAngleMode))
            {
                values = new string[]
                {
                    ParameterResource.ProfileAngleModeInside, 
					ParameterResource.ProfileAngleModeOutside
                };
            }
            else if (enumType == typeof(ToleranceTestMode))
            {
                values = new string[]
                {
                    ParameterResource.ToleranceTestModeDisabled, 
					ParameterResource.ToleranceTestModeHaltError,
					ParameterResource.ToleranceTestModeAutoRetry
                };
            }
            else if (enumType == typeof(SpringbackMode))
            {
                // The order within each array is the only link between a label and its index, so
                // moving an entry shifts every label after it.
                values = new string[]
                {
                    ParameterResource.SpringbackModeDisabled, 
					ParameterResource.SpringbackModeMeasurement,
					ParameterResource.SpringbackModeAllParts,
					ParameterResource.SpringbackModeFirstPart
                };
            }
            else if (enumType == typeof(ProfileSketchSnapTo))
            {
                // Five labels that mix inch and millimetre steps in one array, with nothing in the
                // array to group them by unit.
                values = new string[]
                {
                    ParameterResource.ProfileSketchSnapToInchQuarter, 
					ParameterResource.ProfileSketchSnapToInchEighth,
					ParameterResource.ProfileSketchSnapToInchSixteenth,
					ParameterResource.ProfileSketchSnapToMillimeterFive,
					ParameterResource.ProfileSketchSnapToMillimeterTen
                };
            }

            // A new array is built on each call, so a caller that changes its contents does not
            // affect later calls.
            return values;
        }

        /// <summary>
        /// Takes the same input as ParameterEnumValues and returns the same result, except for
        /// OutputVoltage and Polarity.
        /// </summary>
        public static string[] Model3SpecificEnumValues(Type enumType)
        {
            //The Model 3 only supports a subset of the parameter enumerations..
            //Returns appropriate value for appropriate Pathfinder models..

            string[] values = null;
            // Keeps only the first OutputVoltage label from the full list, so a selector built
            // from this result has one choice instead of two.
            if (enumType == typeof(OutputVoltage))
            {
                values = new string[]
                {
                    ParameterResource.OutputVoltage0_10
                };
            }
            else if (enumType == typeof(Polarity))
            {
                // The trailing comma adds no element, so this array has exactly one entry, the
                // first Polarity label.
                values = new string[]
                {
                    ParameterResource.PolarityNormal,
                };
            }

            else
            {
                // Every other type, including an unlisted or null one, gets exactly what
                // ParameterEnumValues returns: the full list, or null.
                values = ParameterEnumValues(enumType);
            }
            return values;
        }

    }

}
