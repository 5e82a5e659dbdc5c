#pragma warning disable
namespace EvteTo.VimAutomation.Srm.WsdlTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class StorageDrsAutomationConfig : DynamicData
    {
        private string spaceLoadBalanceAutomationModeField;

        private string ioLoadBalanceAutomationModeField;

        private string ruleEnforcementAutomationModeField;

        private string policyEnforcementAutomationModeField;

        private string vmEvacuationAutomationModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string spaceLoadBalanceAutomationMode
        {
            get
            {
                return this.spaceLoadBalanceAutomationModeField;
            }
            set
            {
                this.spaceLoadBalanceAutomationModeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ioLoadBalanceAutomationMode
        {
            get
            {
                return this.ioLoadBalanceAutomationModeField;
            }
            set
            {
                this.ioLoadBalanceAutomationModeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ruleEnforcementAutomationMode
        {
            get
            {
                return this.ruleEnforcementAutomationModeField;
            }
            set
            {
                this.ruleEnforcementAutomationModeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string policyEnforcementAutomationMode
        {
            get
            {
                return this.policyEnforcementAutomationModeField;
            }
            set
            {
                this.policyEnforcementAutomationModeField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string vmEvacuationAutomationMode
        {
            get
            {
                return this.vmEvacuationAutomationModeField;
            }
            set
            {
                this.vmEvacuationAutomationModeField = value;
            }
        }
    }
}
