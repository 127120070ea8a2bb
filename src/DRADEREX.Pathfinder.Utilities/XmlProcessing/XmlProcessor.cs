/*
 * Gives one shared entry point that loads the machine list and single machine definitions through
 * XmlLoader. It prefers files under .\MachineConfiguration and otherwise reads copies embedded in
 * the assembly. The paths are relative to the process's current working directory. Both methods
 * return null when the loader returns null.
 */
using System.IO;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Resources;
using DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects;


namespace DRADEREX.Pathfinder.Utilities.XmlProcessing
{
	/// <summary>
	/// Encapsulates the processing and loading of Xml input files into the C# classes represented by the
	/// XSD schema CommonSimpleTypes.xsd.
	/// </summary>
	public class XmlProcessor
	{
		#region Singleton Instance

		/// <summary>
		/// The singleton Xml Processor instance.
		/// </summary>
		private static XmlProcessor instance = null;

		public static XmlProcessor Instance
		{
			get
			{
				// Created on first access and reused after that.
				if (XmlProcessor.instance == null)
				{
					XmlProcessor.instance = new XmlProcessor();
				}
				return XmlProcessor.instance;
			}
		}


		/// <summary>
		/// Hides the default constructor for the Xml Processor since this creates a Singleton class library.
		/// </summary>
		private XmlProcessor() { }


		#endregion


		#region MachineList

		public MachineType[] GetMachineList()
		{
			MachineType[] returnDocumentType = null;

			// Build XmlLoader
            string xmlFileName = "PathfinderMachineList.xml";
            bool isInResource = true;
            
            // A file on disk takes precedence; only when it is missing is the embedded
            // "PathfinderMachineList.xml" read.
            if (System.IO.File.Exists(@".\MachineConfiguration\PathfinderMachineList.xml"))
            {
                xmlFileName = @".\MachineConfiguration\PathfinderMachineList.xml";
                isInResource = false;
            }

            XmlLoader loader = new XmlLoader(XmlProcessType.MachineList, xmlFileName, isInResource);

			// Load the MachineList
			MachineListType machineList = (MachineListType) loader.ReadXmlIntoSchemaClasses();

			if (machineList != null)
			{
				returnDocumentType = machineList.Machine;
			}

			return returnDocumentType;
		}

        /// <summary>
        /// With isInResource false, xmlFileName is looked up under .\MachineConfiguration. With
        /// true, it is used as the bare name appended to the resource prefix.
        /// </summary>
        public MachineDefinitionType GetMachineDefinition(string xmlFileName, bool isInResource)
        {
            string fNamePath = @".\MachineConfiguration\" + xmlFileName;
            XmlLoader loader = null;
            if ((!isInResource) && (System.IO.File.Exists(fNamePath)))
            {
                loader = new XmlLoader(XmlProcessType.MachineDefinition, fNamePath, isInResource);
            }
            else if (isInResource)
            {
                loader = new XmlLoader(XmlProcessType.MachineDefinition, xmlFileName, isInResource);
            }

            if (loader == null)
            {
                return null;
            }

            // Load the MachineDefinition
            MachineDefinitionType machineDefinition = (MachineDefinitionType)loader.ReadXmlIntoSchemaClasses();

            return machineDefinition;
        }

		#endregion
	}
}
