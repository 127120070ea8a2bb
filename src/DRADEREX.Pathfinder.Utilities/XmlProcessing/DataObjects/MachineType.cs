using System.Xml.Serialization;

namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineList.xsd")]
	public class MachineType {
		
		private string machineNameField;
		
		private string descriptionField;
		
		private BlackBoxTypes blackBoxField;
		
		private OperationalFunctions[] operationalFunctionField;
		
		private string fileNameField;
		
		private bool isEmbeddedInApplicationField;
		
		public MachineType() {
			this.isEmbeddedInApplicationField = false;
		}
		
		public string MachineName {
			get {
				return this.machineNameField;
			}
			set {
				this.machineNameField = value;
			}
		}
		
		public string Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		public BlackBoxTypes BlackBox {
			get {
				return this.blackBoxField;
			}
			set {
				this.blackBoxField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("OperationalFunction")]
		public OperationalFunctions[] OperationalFunction {
			get {
				return this.operationalFunctionField;
			}
			set {
				this.operationalFunctionField = value;
			}
		}
		
		public string FileName {
			get {
				return this.fileNameField;
			}
			set {
				this.fileNameField = value;
			}
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool IsEmbeddedInApplication {
			get {
				return this.isEmbeddedInApplicationField;
			}
			set {
				this.isEmbeddedInApplicationField = value;
			}
		}
	}
}
