using System.Xml.Serialization;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/CommonSimpleTypes.xsd")]
	public enum FeedbackTypes {
		
		Encoder1,
		
		Encoder2,
		
		Encoder3,
		
		Encoder4,
		
		Analog1_5V,
		
		Analog2_5V,
		
		Analog3_5V,
		
		Analog4_5V,
		
		Analog1_10V,
		
		Analog2_10V,
		
		Analog3_10V,
		
		Analog4_10V,
		
		Analog1_10mA,
		
		Analog2_10mA,
		
		Analog3_10mA,
		
		Analog4_10mA,
		
		Analog1_20mA,
		
		Analog2_20mA,
		
		Analog3_20mA,
		
		Analog4_20mA,
		
		Time,
	}
}
