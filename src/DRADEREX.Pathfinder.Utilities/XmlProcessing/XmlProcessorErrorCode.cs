namespace DRADEREX.Pathfinder.Utilities.XmlProcessing
{
  public enum XmlProcessorErrorCode
  {
    NoError = 0,
    ValidateXmlError = 1,
    ReadSchemaError = 2,
    ReadXmlError = 3,
    DeserializeError = 4
  } // End public enum XmlProcessorErrorCode
} // End namespace
