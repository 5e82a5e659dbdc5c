namespace EvteTo.VimAutomation.Srm.WsdlTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public class VirtualHardware : DynamicData
    {

        private int numCPUField;

        private int numCoresPerSocketField;

        private bool numCoresPerSocketFieldSpecified;

        private int memoryMBField;

        private bool virtualICH7MPresentField;

        private bool virtualICH7MPresentFieldSpecified;

        private bool virtualSMCPresentField;

        private bool virtualSMCPresentFieldSpecified;

        private VirtualDevice[] deviceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int numCPU
        {
            get
            {
                return this.numCPUField;
            }
            set
            {
                this.numCPUField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int numCoresPerSocket
        {
            get
            {
                return this.numCoresPerSocketField;
            }
            set
            {
                this.numCoresPerSocketField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numCoresPerSocketSpecified
        {
            get
            {
                return this.numCoresPerSocketFieldSpecified;
            }
            set
            {
                this.numCoresPerSocketFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int memoryMB
        {
            get
            {
                return this.memoryMBField;
            }
            set
            {
                this.memoryMBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool virtualICH7MPresent
        {
            get
            {
                return this.virtualICH7MPresentField;
            }
            set
            {
                this.virtualICH7MPresentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualICH7MPresentSpecified
        {
            get
            {
                return this.virtualICH7MPresentFieldSpecified;
            }
            set
            {
                this.virtualICH7MPresentFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool virtualSMCPresent
        {
            get
            {
                return this.virtualSMCPresentField;
            }
            set
            {
                this.virtualSMCPresentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualSMCPresentSpecified
        {
            get
            {
                return this.virtualSMCPresentFieldSpecified;
            }
            set
            {
                this.virtualSMCPresentFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("device", Order = 5)]
        public VirtualDevice[] device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                this.deviceField = value;
            }
        }
    }
}
