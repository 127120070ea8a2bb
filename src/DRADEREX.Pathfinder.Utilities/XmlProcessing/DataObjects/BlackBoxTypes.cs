using System.Xml.Serialization;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://draderex.utilities.xmlprocessing/CommonSimpleTypes.xsd")]
  public enum BlackBoxTypes
  {
    DRADEREX_XL250_REV_C,

    DRADEREX_XL250_REV_D,

    DRADEREX_5223_REV_A,

    DRADEREX_5225_REV_A
  }
}
