namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineList.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("MachineList", Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineList.xsd", IsNullable=false)]
    public partial class MachineListType {
        
        private MachineType[] machineField;
        
        [System.Xml.Serialization.XmlElementAttribute("Machine")]
        public MachineType[] Machine {
            get {
                return this.machineField;
            }
            set {
                this.machineField = value;
            }
        }
    }
}
