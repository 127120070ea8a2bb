/*
 * Reads one XML document into the generated data classes, choosing the schema, the serializer and
 * the embedded resource name from processType. ReadXmlIntoSchemaClasses first builds reader
 * settings that validate against two embedded schemas: the schema for that type and a shared
 * simple-types schema. With XmlProcessType.None no settings are built, and the method returns null
 * without reading anything. The document comes from the file path in xmlFileName or, when
 * isXmlFileFromResource is set, from an embedded resource named by a per-type prefix plus
 * xmlFileName. Schema loading, validation and reading failures are all raised as
 * XmlProcessorException, each with its own error code.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing
{
	internal class XmlLoader
	{
		#region Private Members

		private XmlProcessType processType;
		private string xmlFileName;
		private bool isXmlFileFromResource;

		#endregion


		#region Constructor

		public XmlLoader(XmlProcessType processType, string xmlFileName, bool isFromResource)
		{
			this.processType = processType;
			this.xmlFileName = xmlFileName;
			this.isXmlFileFromResource = isFromResource;
		}


		/// <summary>
		/// Starts as None, so ReadXmlIntoSchemaClasses returns null until ProcessType is set.
		/// </summary>
		public XmlLoader() : this(XmlProcessType.None, string.Empty, false) { }


		#endregion


		#region Public Properties

		public XmlProcessType ProcessType
		{
			get { return this.processType; }
			set { this.processType = value; }
		}


		public string XmlFileName
		{
			get { return this.xmlFileName; }
			set { this.xmlFileName = value; }
		}


		public bool IsXmlFileFromResource
		{
			get { return this.isXmlFileFromResource; }
			set { this.isXmlFileFromResource = value; }
		}


		#endregion


		#region Public Methods

		public object ReadXmlIntoSchemaClasses()
		{
			object returnObject = null;
			
			// Retrieve XmlReaderSettings object with the schema specified by ProcessType
			XmlReaderSettings settings = BuildXmlReaderSettings();
			// Settings are null only for XmlProcessType.None; schema failures throw instead of
			// returning null.
			if (settings != null)
			{
				try
				{
					XmlSerializer serializer = this.GetXmlSerializer();
					
					// Load the Xml file from the resource rather than the filesystem if specified
					// ie. To recover a stock XML file
					if (!this.isXmlFileFromResource)
					{
						// Validation runs while Deserialize pulls nodes from this reader, so a
						// document that breaks the schema fails during Deserialize.
						using (XmlReader reader = XmlReader.Create(this.xmlFileName, settings))
						{
							// If there is any data in the XmlReader stream
							if (reader != null)
							{
								returnObject = serializer.Deserialize(reader);
								reader.Close();
							}
						}
					}
					else
					{
						// Get the embedded Xml resource filename to read
						string xmlResourceFileName = this.GetXmlResourceFileName();

						// Get stream reader for the Xml resource file
						using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(xmlResourceFileName)))
						{
							// Create reader with this stream and the settings object
							using (XmlReader reader = XmlReader.Create(sr, settings))
							{
								// If there is any data in the XmlReader stream
								if (reader != null)
								{
									returnObject = serializer.Deserialize(reader);
									reader.Close();
								}
							}
						}

					}
				}
				catch (InvalidOperationException iox)
				{
					// XmlSerializer wraps exceptions raised while reading in
					// InvalidOperationException. A schema validation failure thrown by the
					// settings' handler therefore normally arrives here and is reported as
					// DeserializeError.
					Trace.WriteLine(iox.Message);
					throw new XmlProcessorException(
						XmlProcessorErrorCode.DeserializeError,
						"The XmlProcessor encountered an error when Deserializing the input XML file.",
						iox);
				}
				catch (Exception ex)
				{
					// Any other failure lands here as ReadXmlError. Examples are a missing file,
					// or a resource name with no match: GetManifestResourceStream then returns
					// null, and the StreamReader constructor throws ArgumentNullException.
					Trace.WriteLine(ex.Message);
					throw new XmlProcessorException(
						XmlProcessorErrorCode.ReadXmlError,
						"The XmlProcessor encountered an error when Reading the input XML file.",
						ex);
				}
			}

			// Return Xml in classes
			return returnObject;
		}


		#endregion


		#region Private Methods

		/// <summary>
		/// XmlSchema.Read calls this for warnings as well as errors, so any schema-read event stops
		/// loading; the thrown exception is caught and rethrown by the XmlProcessorException blocks
		/// below.
		/// </summary>
		private void OnSchemaReaderValidationEvent(object sender, ValidationEventArgs args)
		{
			throw new XmlProcessorException(
				XmlProcessorErrorCode.ReadSchemaError,
				"The XmlProcessor encountered an error when reading a schema from its embedded resource.");
		}


		/// <summary>
		/// Creates a specialized assignment of XmlReaderSettings with the proper schema validation.  This creates 
		/// an XmlReaderSettings object that can only be used to read input Xml files validated against its schema.
		/// </summary>
		private XmlReaderSettings BuildXmlReaderSettings()
		{
			XmlReaderSettings returnSettings = null;

			if (this.processType != XmlProcessType.None)
			{
				XmlSchema schema = null;

				
				string xmlSchemaResourceFileName = this.GetSchemaResourceFileName();
				// The shared schema is loaded first and the type schema second; if either one
				// fails, an exception is thrown and no settings are returned.
				string commonSimpleTypesResourceFileName = "DRADEREX.Pathfinder.Utilities.XmlProcessing.XSD.CommonSimpleTypes.xsd";
				XmlSchema commonSimpleTypesSchema = null;

				try
				{
					// A missing resource makes GetManifestResourceStream return null; the
					// StreamReader constructor then throws ArgumentNullException, which is turned
					// into ReadSchemaError below.
					using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(commonSimpleTypesResourceFileName)))
					{
						commonSimpleTypesSchema = XmlSchema.Read(sr, new ValidationEventHandler(this.OnSchemaReaderValidationEvent));
					}
				}
				catch (XmlException xmlex)
				{
					// Warn & exception
					Trace.WriteLine(xmlex.Message);
					commonSimpleTypesSchema = null;
					schema = null;
					throw new XmlProcessorException(
						XmlProcessorErrorCode.ReadSchemaError,
						"The XmlProcessor encountered an error when reading a schema from its embedded resource.",
						xmlex);
				}
				catch (XmlProcessorException xmlProcEx)
				{
					if (xmlProcEx.ErrorCode == XmlProcessorErrorCode.ReadSchemaError)
					{
						commonSimpleTypesSchema = null;
						schema = null;
					}

					// exception
					throw xmlProcEx;
				}
				catch (ArgumentNullException anex)
				{
					Trace.WriteLine(anex.Message);
					throw new XmlProcessorException(
						XmlProcessorErrorCode.ReadSchemaError,
						"The XmlProcessor encountered an error when reading a schema from its embedded resource.");
				}


				try
				{
					using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(xmlSchemaResourceFileName)))
					{
						schema = XmlSchema.Read(sr, new ValidationEventHandler(this.OnSchemaReaderValidationEvent));
					}
				}
				catch (XmlException xmlex)
				{
					// Warn & exception
					Trace.WriteLine(xmlex.Message);
					commonSimpleTypesSchema = null;
					schema = null;
					throw new XmlProcessorException(
						XmlProcessorErrorCode.ReadSchemaError,
						"The XmlProcessor encountered an error when reading a schema from its embedded resource.",
						xmlex);
				}
				catch (XmlProcessorException xmlProcEx)
				{
					if (xmlProcEx.ErrorCode == XmlProcessorErrorCode.ReadSchemaError)
					{
						commonSimpleTypesSchema = null;
						schema = null;
					}

					// exception
					throw xmlProcEx;
				}
				catch (ArgumentNullException anex)
				{
					Trace.WriteLine(anex.Message);
					throw new XmlProcessorException(
						XmlProcessorErrorCode.ReadSchemaError,
						"The XmlProcessor encountered an error when reading a schema from its embedded resource.");
				}
				

				// If proper loading of the schema occurred
				if (schema != null && commonSimpleTypesSchema != null)
				{
					returnSettings = new XmlReaderSettings();
					returnSettings.CheckCharacters = true;
					// CloseInput makes the XmlReader close the StreamReader or file it was created
					// over when the reader itself is closed.
					returnSettings.CloseInput = true;
					returnSettings.Schemas.Add(schema);
					returnSettings.Schemas.Add(commonSimpleTypesSchema);
					returnSettings.ValidationType = ValidationType.Schema;
					// Warnings are also reported to the handler, and the handler throws, so even a
					// validation warning makes the load fail.
					returnSettings.ValidationFlags = returnSettings.ValidationFlags | XmlSchemaValidationFlags.ReportValidationWarnings;

					// Tell it where error events are sent to
					returnSettings.ValidationEventHandler +=
						delegate(object sender, ValidationEventArgs validationArgs)
						{
							string message = String.Format(
								"Xml validation failed against schema: '{0}', Message: {1}, Severity: {2}, Exception: {3}",
								schema.ToString(),
								validationArgs.Message,
								validationArgs.Severity,
								validationArgs.Exception);
							Trace.WriteLine(message);

							// Throwing here stops reading at the first reported problem; the
							// formatted text is kept as a plain inner exception.
							throw new XmlProcessorException(
								XmlProcessorErrorCode.ValidateXmlError,
								"The XmlProcessor encountered an error when validating the input XML file against the schema.",
								new Exception(message));
						};
				}
			}

			return returnSettings;
		}


		/// <summary>
		/// Returns null for None or for any type without a case here.
		/// </summary>
		private XmlSerializer GetXmlSerializer()
		{
			XmlSerializer returnSerializer = null;

			switch (this.processType)
			{
				case XmlProcessType.MachineDefinition:
					returnSerializer =
						new XmlSerializer(typeof(DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects.MachineDefinitionType));
					break;

				case XmlProcessType.MachineList:
					returnSerializer =
						new XmlSerializer(typeof(DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects.MachineListType));
					break;
			}


			return returnSerializer;
		}


		private string GetSchemaResourceFileName()
		{
			string returnFileName = string.Empty;

			switch (this.processType)
			{
				case XmlProcessType.MachineDefinition:
					returnFileName = "DRADEREX.Pathfinder.Utilities.XmlProcessing.XSD.PathfinderMachineDefinition.xsd";
					break;

				case XmlProcessType.MachineList:
					returnFileName = "DRADEREX.Pathfinder.Utilities.XmlProcessing.XSD.PathfinderMachineList.xsd";
					break;
			}


			return returnFileName;
		}


		/// <summary>
		/// For MachineList with xmlFileName "PathfinderMachineList.xml" this gives
		/// "DRADEREX.Pathfinder.Utilities.XmlProcessing.XML.MachineList.PathfinderMachineList.xml",
		/// so xmlFileName must be a bare file name when reading from resources.
		/// </summary>
		private string GetXmlResourceFileName()
		{
			string returnFileName = string.Empty;

			switch (this.processType)
			{
				case XmlProcessType.MachineDefinition:
					returnFileName =
						"DRADEREX.Pathfinder.Utilities.XmlProcessing.XML.MachineDefinition." + this.xmlFileName;
					break;

				case XmlProcessType.MachineList:
					returnFileName =
						"DRADEREX.Pathfinder.Utilities.XmlProcessing.XML.MachineList." + this.xmlFileName;
					break;
			}


			return returnFileName;
		}


		#endregion
	}
}
