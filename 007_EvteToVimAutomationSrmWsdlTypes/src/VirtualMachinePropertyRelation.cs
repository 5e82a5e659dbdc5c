namespace EvteTo.VimAutomation.Srm.WsdlTypes
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachinePropertyRelation : DynamicData
    {
        private DynamicProperty keyField;

        private DynamicProperty[] relationsField;

        [XmlElementAttribute(Order=0)]
        public DynamicProperty key
        {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        [XmlElementAttribute("relations", Order=1)]
        public DynamicProperty[] relations
        {
            get {
                return this.relationsField;
            }
            set {
                this.relationsField = value;
            }
        }
    }
}
