using System.Collections.Generic;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Exceptions;
using DRADEREX.Pathfinder.Data.DataObjects;

namespace DRADEREX.Pathfinder.Data.Collections
{
    /// <summary>
    /// Represents a collection of Pathfinder configuration parameters for an Order Desk machine.
    /// </summary>
    public class ParameterCollectionOrderDesk : ParameterCollectionBase
    {
        #region Methods
			
			/// <summary>
			/// Binds the backgage parameters.
			/// </summary>
			protected override void BindBackgaugeParameters()
			{
			}

			/// <summary>
			/// Binds the bending beam parameters.
			/// </summary>
			protected override void BindBendingBeamParameters()
			{
			}

			/// <summary>
			/// Binds the clamping beam parameters.
			/// </summary>
			protected override void BindClampingBeamParameters()
			{
			}

			/// <summary>
			/// Binds the radius adjustment parameters.
			/// </summary>
			protected override void BindRadiusAdjustmentParameters()
			{
			}

			/// <summary>
			/// Binds the shear parameters.
			/// </summary>
			protected override void BindShearParameters()
			{
			}

			/// <summary>
			/// Binds the general parameters.
			/// </summary>
			protected override void BindGeneralParameters()
			{
				base.BindGeneralParameters();
				parameterCollection.Remove(702);	//AutoUnclampCutoutEnable
				parameterCollection.Remove(703);	//AutoUnclampEnable 
				parameterCollection.Remove(704);	//AutoUnclampTime
				parameterCollection.Remove(705);	//AutoHydPumpShutoff
				parameterCollection.Remove(706);	//AutoHydPumpShutoffEnable
				parameterCollection.Remove(708);	//FootSwitchMode 
				parameterCollection.Remove(709);	//ExtendedBackgaugeUnbend
				parameterCollection.Remove(710);	//PowerModeOnCap
				parameterCollection.Remove(711);	//ForwardReverseHandCycle
				parameterCollection.Remove(800);	//UseHybridBackgaugeInterface
				parameterCollection.Remove(901);    //ControllerOutputVoltage
                parameterCollection.Remove(902);    //ControllerOutputPolarity
                parameterCollection.Remove(903);    //ADCInputTwoType
                parameterCollection.Remove(904);    //ADCInputFourType
                parameterCollection.Remove(905);    //ADCInputOnePolarity
                parameterCollection.Remove(906);    //ADCInputTwoPolarity
                parameterCollection.Remove(907);    //ADCInputThreePolarity
                parameterCollection.Remove(908);    //ADCInputFourPolarity
			}
		#endregion
    }
}
