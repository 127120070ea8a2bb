using System.Xml.Serialization;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/CommonSimpleTypes.xsd")]
	public enum SpeedTypes {
		
		SingleSpeed,
		
		TwoSpeed,
		
		Automatic,
		
		NotDefined,
	}
}
