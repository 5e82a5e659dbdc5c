namespace EvteTo.VimAutomation.Vds.Impl.V1.Backup {
    using System.Xml.Serialization;
    using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://evteto.com/vds/envelope/1")]
    [System.Xml.Serialization.XmlRootAttribute("Envelope", Namespace="http://evteto.com/vds/envelope/1", IsNullable=false)]
    public partial class Envelope_Type {
        
        private References_Type referencesField;
        
        private AnnotationSection_Type annotationSectionField;
        
        private DistributedSwitchSection_Type distributedSwitchSectionField;
        
        private VlanSection_Type vlanSectionField;
        
        private DistributedPortGroupSection_Type distributedPortGroupSectionField;
        
        private System.Xml.XmlElement[] anyField;
        
        public References_Type References {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
            }
        }
        
        public AnnotationSection_Type AnnotationSection {
            get {
                return this.annotationSectionField;
            }
            set {
                this.annotationSectionField = value;
            }
        }
        
        public DistributedSwitchSection_Type DistributedSwitchSection {
            get {
                return this.distributedSwitchSectionField;
            }
            set {
                this.distributedSwitchSectionField = value;
            }
        }
        
        public VlanSection_Type VlanSection {
            get {
                return this.vlanSectionField;
            }
            set {
                this.vlanSectionField = value;
            }
        }
        
        public DistributedPortGroupSection_Type DistributedPortGroupSection {
            get {
                return this.distributedPortGroupSectionField;
            }
            set {
                this.distributedPortGroupSectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://evteto.com/vds/envelope/1")]
    public partial class References_Type {
        
        private File_Type[] fileField;
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlElementAttribute("File")]
        public File_Type[] File {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://evteto.com/vds/envelope/1")]
    public partial class File_Type {
        
        private System.Xml.XmlElement[] anyField;
        
        private string idField;
        
        private string hrefField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="anyURI")]
        public string href {
            get {
                return this.hrefField;
            }
            set {
                this.hrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
}
