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
    public class VirtualMachineProfileDetailsDiskProfileDetails : DynamicData
    {
        private int diskIdField;

        private VirtualMachineProfileSpec[] profileField;

        [XmlElementAttribute(Order=0)]
        public int diskId
        {
            get {
                return this.diskIdField;
            }
            set {
                this.diskIdField = value;
            }
        }

        [XmlElementAttribute("profile", Order=1)]
        public VirtualMachineProfileSpec[] profile
        {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
}
