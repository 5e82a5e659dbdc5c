namespace EvteTo.VimAutomation.Sdk.Util10.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvteTo.VimAutomation.Sdk.Util10.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Client20_ClientSideTaskImpl_ThreadProc_UnhandledException {
            get {
                return ResourceManager.GetString("Client20_ClientSideTaskImpl_ThreadProc_UnhandledException", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_CertificateUtil_CreateSelfsignedCertificateInMemoryStore_RsaCreateFailed {
            get {
                return ResourceManager.GetString("Sdk_Util10_CertificateUtil_CreateSelfsignedCertificateInMemoryStore_RsaCreateFa" +
                        "iled", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_FileSettingsStore_Save_File_PermissionDenied {
            get {
                return ResourceManager.GetString("Sdk_Util10_FileSettingsStore_Save_File_PermissionDenied", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_FileSettingsStore_Save_FileContainer_PermissionDenied {
            get {
                return ResourceManager.GetString("Sdk_Util10_FileSettingsStore_Save_FileContainer_PermissionDenied", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_FileSystem_File_UnknownHashingAlgorithm {
            get {
                return ResourceManager.GetString("Sdk_Util10_FileSystem_File_UnknownHashingAlgorithm", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_SSPI_SspiAuthenticationStrategy_EstablishSecurityContext_NotEstablished {
            get {
                return ResourceManager.GetString("Sdk_Util10_SSPI_SspiAuthenticationStrategy_EstablishSecurityContext_NotEstablished" +
                        "", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_UnexpectedError {
            get {
                return ResourceManager.GetString("Sdk_Util10_UnexpectedError", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_WindowsSspiInitiator_AcquireCredentials_Succeeded {
            get {
                return ResourceManager.GetString("Sdk_Util10_WindowsSspiInitiator_AcquireCredentials_Succeeded", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_WindowsSspiInitiator_InitializeSecurityContext_BadSecurityContextAttributes {
            get {
                return ResourceManager.GetString("Sdk_Util10_WindowsSspiInitiator_InitializeSecurityContext_BadSecurityContextAtt" +
                        "ributes", resourceCulture);
            }
        }
        
        internal static string Sdk_Util10_WindowsSspiInitiator_InitializeSecurityContext_Succeeded {
            get {
                return ResourceManager.GetString("Sdk_Util10_WindowsSspiInitiator_InitializeSecurityContext_Succeeded", resourceCulture);
            }
        }
        
        internal static string Settings_FileSettingsStore_LoadSettings_DeserializationError {
            get {
                return ResourceManager.GetString("Settings_FileSettingsStore_LoadSettings_DeserializationError", resourceCulture);
            }
        }
        
        internal static string Settings_FileSettingsStore_LoadSettings_FileError {
            get {
                return ResourceManager.GetString("Settings_FileSettingsStore_LoadSettings_FileError", resourceCulture);
            }
        }
        
        internal static string Util10_SettingsStore_GetSetting_UnableToDeserialize {
            get {
                return ResourceManager.GetString("Util10_SettingsStore_GetSetting_UnableToDeserialize", resourceCulture);
            }
        }
    }
}
