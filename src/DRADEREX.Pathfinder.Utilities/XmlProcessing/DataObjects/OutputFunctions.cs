using System.Xml.Serialization;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/CommonSimpleTypes.xsd")]
	public enum OutputFunctions {
		
		NotAssigned,
		
		BackgaugeFront,
		
		BackgaugeRear,
		
		FastSpeedSelect,
		
		SlowSpeedSelect,
		
		Inverter1DriveEnable,
		
		BackgaugeEnable,
		
		BendingBeamDown,
		
		BendingBeamEnable,
		
		BendingBeamUp,
		
		ClampingBeamDown,
		
		ClampingBeamUp,
		
		PressureRelief,
		
		HydraulicPumpMotorRun,
		
		HydraulicDecompression,
		
		Clamped,
		
		ClampingBeamEnable,
		
		RotateProfile,
		
		FlipProfile,
		
		RadiusLarger,
		
		RadiusSmaller,
		
		ShearForward,
		
		ShearReverse,
		
		BackgaugeFrontFingerUp,
		
		PowerDown,
		
		Inverter1Clockwise,
		
		Inverter1CounterClockwise,
		
		SimulationModeActive,
		
		RadiusAdjustmentEnable,
		
		ShearEnable,
		
		BackgaugeMidFingerUp,
		
		Inverter2DriveEnable,
		
		Inverter2Clockwise,
		
		Inverter2CounterClockwise,
		
		RotateClampCW,
		
		RotateClampCCW,
		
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
