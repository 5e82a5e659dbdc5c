namespace EvteTo.VimAutomation.Common.Util10.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        private static global::System.Resources.ResourceManager _resourceManager;
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvteTo.VimAutomation.Common.Util10.Resources.Strings", typeof(Strings).Assembly);
                    _resourceManager = temp;
                }

                return _resourceManager;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        internal static string Client20_BaseCertificateValidationHandler_AssertTargetHostMatch {
            get {
                return ResourceManager.GetString("Client20_BaseCertificateValidationHandler_AssertTargetHostMatch", _resourceCulture);
            }
        }
        
        internal static string Client20_HttpClientUtil_GetWcfCertificateValidationSettings_SettingNotSupported {
            get {
                return ResourceManager.GetString("Client20_HttpClientUtil_GetWcfCertificateValidationSettings_SettingNotSupported", _resourceCulture);
            }
        }
        
        internal static string Client20_HttpClientUtil_InvalidCertificate {
            get {
                return ResourceManager.GetString("Client20_HttpClientUtil_InvalidCertificate", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_Certificate {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_Certificate", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateCnMismatch {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateC" +
                        "nMismatch", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateNotAvailable {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateN" +
                        "otAvailable", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateProblem {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateP" +
                        "roblem", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateProblem_ForHost {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_CertificateValidationCallback_CertificateP" +
                        "roblem_ForHost", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_CtlNotSignatureValid {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_CtlNotSignatureValid", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_CtlNotTimeValid {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_CtlNotTimeValid", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_CtlNotValidForUsage {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_CtlNotValidForUsage", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_Cyclic {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_Cyclic", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_HasExcludedNameConstraint {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_HasExcludedNameConstraint", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_HasNotDefinedNameConstraint {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_HasNotDefinedNameConstraint", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_HasNotPermittedNameConstraint {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_HasNotPermittedNameConstraint", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_HasNotSupportedNameConstraint {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_HasNotSupportedNameConstraint", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_InvalidBasicConstraints {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_InvalidBasicConstraints", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_InvalidExtension {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_InvalidExtension", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_InvalidNameConstraints {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_InvalidNameConstraints", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_InvalidPolicyConstraints {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_InvalidPolicyConstraints", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_NoIssuanceChainPolicy {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_NoIssuanceChainPolicy", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_NotTimeNested {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_NotTimeNested", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_NotTimeValid {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_NotTimeValid", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_NotValidForUsage {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_NotValidForUsage", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_OfflineRevocation {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_OfflineRevocation", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_PartialChain {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_PartialChain", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_RevocationStatusUnknown {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_RevocationStatusUnknown", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_Revoked {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_Revoked", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_Unknown {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_Unknown", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManager_UntrustedRoot {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManager_UntrustedRoot", _resourceCulture);
            }
        }
        
        internal static string Client20_ServerCertificateValidationManagerNotSignatureValid {
            get {
                return ResourceManager.GetString("Client20_ServerCertificateValidationManagerNotSignatureValid", _resourceCulture);
            }
        }
    }
}
