using EvteTo.VimAutomation.Sdk.Util10.mivitia_dev_vm;
namespace EvteTo.VimAutomation.Sdk.Util10.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://usage-stats.example/UsageStatisticsService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string EvteTo_VimAutomation_Sdk_Util10_mivitia_dev_vm_Service1 {
            get {
                return ((string)(this["EvteTo_VimAutomation_Sdk_Util10_mivitia_dev_vm_Service1"]));
            }
        }
    }
}
