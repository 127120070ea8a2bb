namespace DRADEREX.Pathfinder.Utilities.XmlProcessing.DataObjects {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineDefinition.xsd")]
    public partial class AxisFunctionType {
        
        private AxisTypes axisField;
        
        private FeedbackTypes feedbackField;
        
        private AnalogOutputTypes analogOutputField;
        
        private AlgorithmTypes deviceAlgorithmField;
        
        private SpeedTypes speedField;
        
        public AxisTypes Axis {
            get {
                return this.axisField;
            }
            set {
                this.axisField = value;
            }
        }
        
        public FeedbackTypes Feedback {
            get {
                return this.feedbackField;
            }
            set {
                this.feedbackField = value;
            }
        }
        
        public AnalogOutputTypes AnalogOutput {
            get {
                return this.analogOutputField;
            }
            set {
                this.analogOutputField = value;
            }
        }
        
        public AlgorithmTypes DeviceAlgorithm {
            get {
                return this.deviceAlgorithmField;
            }
            set {
                this.deviceAlgorithmField = value;
            }
        }
        
        public SpeedTypes Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineDefinition.xsd")]
    public partial class ParameterType {
        
        private uint parameterIDField;
        
        private float minValueField;
        
        private float maxValueField;
        
        private float defaultValueField;
        
        public uint ParameterID {
            get {
                return this.parameterIDField;
            }
            set {
                this.parameterIDField = value;
            }
        }

        public float MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        public float MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
        
        public float DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineDefinition.xsd")]
    public partial class OperationalFunctionType {
        
        private OperationalFunctions[] operationalFunctionField;
        
        private ushort eStopDelayField;
        
        private ushort twoManDelayField;
        
        private ushort hemDelayField;
        
        private ushort radiusDelayField;
        
        private ushort fingerDelayField;
        
        private ushort hydraulicDelayField;
        
        public OperationalFunctionType() {
            this.eStopDelayField = ((ushort)(1500));
            this.twoManDelayField = ((ushort)(5000));
            this.hemDelayField = ((ushort)(1500));
            this.radiusDelayField = ((ushort)(1500));
            this.fingerDelayField = ((ushort)(100));
            this.hydraulicDelayField = ((ushort)(1500));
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
        
        public ushort EStopDelay {
            get {
                return this.eStopDelayField;
            }
            set {
                this.eStopDelayField = value;
            }
        }
        
        public ushort TwoManDelay {
            get {
                return this.twoManDelayField;
            }
            set {
                this.twoManDelayField = value;
            }
        }
        
        public ushort HemDelay {
            get {
                return this.hemDelayField;
            }
            set {
                this.hemDelayField = value;
            }
        }
        
        public ushort RadiusDelay {
            get {
                return this.radiusDelayField;
            }
            set {
                this.radiusDelayField = value;
            }
        }
        
        public ushort FingerDelay {
            get {
                return this.fingerDelayField;
            }
            set {
                this.fingerDelayField = value;
            }
        }
        
        public ushort HydraulicDelay {
            get {
                return this.hydraulicDelayField;
            }
            set {
                this.hydraulicDelayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineDefinition.xsd")]
    public partial class OutputFunctionType {
        
        private byte outputNumberField;
        
        private OutputFunctions functionField;
        
        private bool isInvertedField;
        
        public OutputFunctionType() {
            this.isInvertedField = false;
        }
        
        public byte OutputNumber {
            get {
                return this.outputNumberField;
            }
            set {
                this.outputNumberField = value;
            }
        }
        
        public OutputFunctions Function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsInverted {
            get {
                return this.isInvertedField;
            }
            set {
                this.isInvertedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://draderex.utilities.xmlprocessing/PathfinderMachineDefinition.xsd")]
    public partial class InputFunctionType {
        
        private byte inputNumberField;
        
        private InputFunctions functionField;
        
        private bool isInvertedField;

        private bool isDebouncedField;
        
        public InputFunctionType() {
            this.isInvertedField = false;
            this.isDebouncedField = false;
        }
        
        public byte InputNumber {
            get {
                return this.inputNumberField;
            }
            set {
                this.inputNumberField = value;
            }
        }
        
        public InputFunctions Function {
            get {
                return this.functionField;
            }
            set {
                this.functionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsInverted {
            get {
                return this.isInvertedField;
            }
            set {
                this.isInvertedField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsDebounced {
            get {
                return this.isDebouncedField;
            }
            set {
                this.isDebouncedField = value;
            }
        }
    }
}
