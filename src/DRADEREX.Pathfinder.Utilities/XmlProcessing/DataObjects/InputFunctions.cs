using System.Xml.Serialization;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/CommonSimpleTypes.xsd")]
	public enum InputFunctions {
		
		NotAssigned,
		
		JogBackgaugeFront,
		
		JogBackgaugeRear,
		
		JogSpeedSelect,
		
		OneManTwoMan,
		
		ClampDownPedal,
		
		SecondManPedal,
		
		ClampUpPedal,
		
		BendUpPedal,
		
		ClampingBeamInhibited,
		
		BendingBeamHomeLimit,
		
		ClampingBeamSafetyStop,
		
		ClampingBeamHomeLimit,
		
		ClampingBeamUpperLimit,
		
		BackgaugeFrontLimit,
		
		BackgaugeRearLimit,
		
		BackgaugeHomeLimit,
		
		BackgaugeSlowSpeedLimit,
		
		ShearForwardLimit,
		
		ShearHomeLimit,
		
		SetupLockout,
		
		HydraulicMotorStatus,
		
		Inverter1FaultStatus,
		
		EmergencyStopStatus,
		
		SimulationModeActive,
		
		ShearEnablePushButton,
		
		BendDownPedal,
		
		BackgaugeInverterFaultStatus,
		
		BendingBeamInverterFaultStatus,
		
		ClampingBeamInverterFaultStatus,
		
		HydraulicOilLevelStatus,
		
		HydraulicFilterClogStatus,
		
		RadiusLargerLimit,
		
		RadiusSmallerLimit,
		
		Inverter2FaultStatus,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x24")]
		Item0x24,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x25")]
		Item0x25,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x26")]
		Item0x26,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x27")]
		Item0x27,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x28")]
		Item0x28,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x29")]
		Item0x29,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x2A")]
		Item0x2A,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x2B")]
		Item0x2B,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x2C")]
		Item0x2C,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x2D")]
		Item0x2D,
	}
}
