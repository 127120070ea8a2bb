using System.Xml.Serialization;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/CommonSimpleTypes.xsd")]
	public enum OperationalFunctions {
		
		None,
		
		EnableShear,
		
		EnableRadius,
		
		EnablePressure,
		
		EnableSERCOS,
		
		MaintainBendingBeamPedal,
		
		BendAndClampSamePedal,
		
		BendingBeamTwoMan,
		
		BendAndShearSamePedal,
		
		ClampUpOutputOnEarly,
		
		TwoInputsToStartShear,
		
		LowerBBIfClampOverSafetyStop,
		
		DisableJogClampDownPedal,
		
		DisableJogBendingBeamUpPedal,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00001000")]
		Item0x00001000,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00002000")]
		Item0x00002000,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00004000")]
		Item0x00004000,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00008000")]
		Item0x00008000,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00010000")]
		Item0x00010000,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00020000")]
		Item0x00020000,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00040000")]
		Item0x00040000,
		
		[System.Xml.Serialization.XmlEnumAttribute("0x00080000")]
		Item0x00080000,
	}
}
