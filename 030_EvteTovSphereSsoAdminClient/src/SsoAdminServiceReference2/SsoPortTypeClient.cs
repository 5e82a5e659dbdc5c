namespace EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2 {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class SsoPortTypeClient : System.ServiceModel.ClientBase<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType>, EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType {
        
        public SsoPortTypeClient() : 
                base(SsoPortTypeClient.GetDefaultBinding(), SsoPortTypeClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.SsoPort.ToString();
        }
        
        public SsoPortTypeClient(EndpointConfiguration endpointConfiguration) : 
                base(SsoPortTypeClient.GetBindingForEndpoint(endpointConfiguration), SsoPortTypeClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SsoPortTypeClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(SsoPortTypeClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SsoPortTypeClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(SsoPortTypeClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SsoPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task LoginAsync(ManagedObjectReference _this) {
            return base.Channel.LoginAsync(_this);
        }
        
        public System.Threading.Tasks.Task LogoutAsync(ManagedObjectReference _this) {
            return base.Channel.LogoutAsync(_this);
        }
        
        public System.Threading.Tasks.Task<string> SetLocaleAsync(ManagedObjectReference _this, string locale) {
            return base.Channel.SetLocaleAsync(_this, locale);
        }
        
        public System.Threading.Tasks.Task<string> GetLocaleAsync(ManagedObjectReference _this) {
            return base.Channel.GetLocaleAsync(_this);
        }
        
        public System.Threading.Tasks.Task<bool> AddCertificateAsync(ManagedObjectReference _this, string certificate) {
            return base.Channel.AddCertificateAsync(_this, certificate);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetAllCertificatesResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetAllCertificatesAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetAllCertificatesRequest request) {
            return base.Channel.GetAllCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetAllCertificatesResponse> GetAllCertificatesAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetAllCertificatesRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetAllCertificatesRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetAllCertificatesAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<string> FindCertificateAsync(ManagedObjectReference _this, string fingerprint) {
            return base.Channel.FindCertificateAsync(_this, fingerprint);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteCertificateAsync(ManagedObjectReference _this, string fingerprint) {
            return base.Channel.DeleteCertificateAsync(_this, fingerprint);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetComputersResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetComputersAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetComputersRequest request) {
            return base.Channel.GetComputersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetComputersResponse> GetComputersAsync(ManagedObjectReference _this, bool getDCOnly) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetComputersRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetComputersRequest();
            inValue._this = _this;
            inValue.getDCOnly = getDCOnly;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetComputersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetKnownCertificateChainsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetKnownCertificateChainsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetKnownCertificateChainsRequest request) {
            return base.Channel.GetKnownCertificateChainsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetKnownCertificateChainsResponse> GetKnownCertificateChainsAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetKnownCertificateChainsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetKnownCertificateChainsRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetKnownCertificateChainsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetTrustedCertificatesResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetTrustedCertificatesAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetTrustedCertificatesRequest request) {
            return base.Channel.GetTrustedCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTrustedCertificatesResponse> GetTrustedCertificatesAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetTrustedCertificatesRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetTrustedCertificatesRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetTrustedCertificatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetIssuersCertificatesResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetIssuersCertificatesAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetIssuersCertificatesRequest request) {
            return base.Channel.GetIssuersCertificatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIssuersCertificatesResponse> GetIssuersCertificatesAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetIssuersCertificatesRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetIssuersCertificatesRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetIssuersCertificatesAsync(inValue);
        }
        
        public System.Threading.Tasks.Task ImportTrustedSTSConfigurationAsync(ManagedObjectReference _this, SsoAdminTrustedSTSConfig stsConfig) {
            return base.Channel.ImportTrustedSTSConfigurationAsync(_this, stsConfig);
        }
        
        public System.Threading.Tasks.Task RemoveTrustedSTSConfigurationAsync(ManagedObjectReference _this, string issuerName) {
            return base.Channel.RemoveTrustedSTSConfigurationAsync(_this, issuerName);
        }
        
        public System.Threading.Tasks.Task ImportExternalIDPConfigurationAsync(ManagedObjectReference _this, string externalIDPConfigDoc) {
            return base.Channel.ImportExternalIDPConfigurationAsync(_this, externalIDPConfigDoc);
        }
        
        public System.Threading.Tasks.Task CreateExternalIDPConfigurationAsync(ManagedObjectReference _this, SsoAdminIDPConfiguration config) {
            return base.Channel.CreateExternalIDPConfigurationAsync(_this, config);
        }
        
        public System.Threading.Tasks.Task<SsoAdminIDPConfiguration> GetExternalIDPConfigurationAsync(ManagedObjectReference _this, string entityID) {
            return base.Channel.GetExternalIDPConfigurationAsync(_this, entityID);
        }
        
        public System.Threading.Tasks.Task SetExternalIDPConfigurationAsync(ManagedObjectReference _this, SsoAdminIDPConfiguration config) {
            return base.Channel.SetExternalIDPConfigurationAsync(_this, config);
        }
        
        public System.Threading.Tasks.Task DeleteExternalIDPConfigurationAsync(ManagedObjectReference _this, string entityID) {
            return base.Channel.DeleteExternalIDPConfigurationAsync(_this, entityID);
        }
        
        public System.Threading.Tasks.Task DeleteExternalIDPConfigurationAndUsersAsync(ManagedObjectReference _this, string entityID) {
            return base.Channel.DeleteExternalIDPConfigurationAndUsersAsync(_this, entityID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.EnumerateExternalIDPEntityIDsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.EnumerateExternalIDPEntityIDsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.EnumerateExternalIDPEntityIDsRequest request) {
            return base.Channel.EnumerateExternalIDPEntityIDsAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnumerateExternalIDPEntityIDsResponse> EnumerateExternalIDPEntityIDsAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.EnumerateExternalIDPEntityIDsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.EnumerateExternalIDPEntityIDsRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).EnumerateExternalIDPEntityIDsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetExternalIdpTrustedCertificateChainsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetExternalIdpTrustedCertificateChainsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetExternalIdpTrustedCertificateChainsRequest request) {
            return base.Channel.GetExternalIdpTrustedCertificateChainsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetExternalIdpTrustedCertificateChainsResponse> GetExternalIdpTrustedCertificateChainsAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetExternalIdpTrustedCertificateChainsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetExternalIdpTrustedCertificateChainsRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetExternalIdpTrustedCertificateChainsAsync(inValue);
        }

        public System.Threading.Tasks.Task<global::EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoAdminConfigurationManagementServiceCertificateChain> GetExternalIdpTrustedCertificateChainAsync(ManagedObjectReference _this, string entityId) {
            return base.Channel.GetExternalIdpTrustedCertificateChainAsync(_this, entityId);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteTrustedCertificateAsync(ManagedObjectReference _this, string fingerprint) {
            return base.Channel.DeleteTrustedCertificateAsync(_this, fingerprint);
        }
        
        public System.Threading.Tasks.Task SetNewSignerIdentityAsync(ManagedObjectReference _this, string signingKey, SsoAdminConfigurationManagementServiceCertificateChain signingCertificateChain) {
            return base.Channel.SetNewSignerIdentityAsync(_this, signingKey, signingCertificateChain);
        }

        public System.Threading.Tasks.Task SetSignerIdentityAsync(ManagedObjectReference _this, SsoPrincipalId adminUser, string adminPass, string signingKey, SsoAdminConfigurationManagementServiceCertificateChain signingCertificateChain) {
            return base.Channel.SetSignerIdentityAsync(_this, adminUser, adminPass, signingKey, signingCertificateChain);
        }
        
        public System.Threading.Tasks.Task<long> GetClockToleranceAsync(ManagedObjectReference _this) {
            return base.Channel.GetClockToleranceAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetClockToleranceAsync(ManagedObjectReference _this, long milliseconds) {
            return base.Channel.SetClockToleranceAsync(_this, milliseconds);
        }
        
        public System.Threading.Tasks.Task<int> GetDelegationCountAsync(ManagedObjectReference _this) {
            return base.Channel.GetDelegationCountAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetDelegationCountAsync(ManagedObjectReference _this, int delegationCount) {
            return base.Channel.SetDelegationCountAsync(_this, delegationCount);
        }
        
        public System.Threading.Tasks.Task<int> GetRenewCountAsync(ManagedObjectReference _this) {
            return base.Channel.GetRenewCountAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetRenewCountAsync(ManagedObjectReference _this, int renewCount) {
            return base.Channel.SetRenewCountAsync(_this, renewCount);
        }
        
        public System.Threading.Tasks.Task<long> GetMaximumBearerTokenLifetimeAsync(ManagedObjectReference _this) {
            return base.Channel.GetMaximumBearerTokenLifetimeAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetMaximumBearerTokenLifetimeAsync(ManagedObjectReference _this, long maxLifetime) {
            return base.Channel.SetMaximumBearerTokenLifetimeAsync(_this, maxLifetime);
        }
        
        public System.Threading.Tasks.Task<long> GetMaximumHoKTokenLifetimeAsync(ManagedObjectReference _this) {
            return base.Channel.GetMaximumHoKTokenLifetimeAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetMaximumHoKTokenLifetimeAsync(ManagedObjectReference _this, long maxLifetime) {
            return base.Channel.SetMaximumHoKTokenLifetimeAsync(_this, maxLifetime);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPasswordExpirationConfig> GetPasswordExpirationConfigurationAsync(ManagedObjectReference _this) {
            return base.Channel.GetPasswordExpirationConfigurationAsync(_this);
        }
        
        public System.Threading.Tasks.Task UpdatePasswordExpirationConfigurationAsync(ManagedObjectReference _this, SsoAdminPasswordExpirationConfig config) {
            return base.Channel.UpdatePasswordExpirationConfigurationAsync(_this, config);
        }
        
        public System.Threading.Tasks.Task ImportSAMLMetadataAsync(ManagedObjectReference _this, string samlConfigDoc) {
            return base.Channel.ImportSAMLMetadataAsync(_this, samlConfigDoc);
        }
        
        public System.Threading.Tasks.Task DeleteRelyingPartyAsync(ManagedObjectReference _this, string rpName) {
            return base.Channel.DeleteRelyingPartyAsync(_this, rpName);
        }
        
        public System.Threading.Tasks.Task<string> GetIssuerNameAsync(ManagedObjectReference _this) {
            return base.Channel.GetIssuerNameAsync(_this);
        }
        
        public System.Threading.Tasks.Task<bool> IsExternalIDPJitEnabledAsync(ManagedObjectReference _this, string entityID) {
            return base.Channel.IsExternalIDPJitEnabledAsync(_this, entityID);
        }
        
        public System.Threading.Tasks.Task SetExternalIDPJitAttributeAsync(ManagedObjectReference _this, string entityID, bool enableJit) {
            return base.Channel.SetExternalIDPJitAttributeAsync(_this, entityID, enableJit);
        }
        
        public System.Threading.Tasks.Task SetAuthnPolicyAsync(ManagedObjectReference _this, SsoAdminAuthnPolicy policy) {
            return base.Channel.SetAuthnPolicyAsync(_this, policy);
        }
        
        public System.Threading.Tasks.Task<SsoAdminAuthnPolicy> GetAuthnPolicyAsync(ManagedObjectReference _this) {
            return base.Channel.GetAuthnPolicyAsync(_this);
        }
        
        public System.Threading.Tasks.Task<bool> IsMultiSiteDeploymentAsync(ManagedObjectReference _this) {
            return base.Channel.IsMultiSiteDeploymentAsync(_this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveHaBackupConfigurationPackageResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.RetrieveHaBackupConfigurationPackageAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveHaBackupConfigurationPackageRequest request) {
            return base.Channel.RetrieveHaBackupConfigurationPackageAsync(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveHaBackupConfigurationPackageResponse> RetrieveHaBackupConfigurationPackageAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveHaBackupConfigurationPackageRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveHaBackupConfigurationPackageRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).RetrieveHaBackupConfigurationPackageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveReplicaConfigurationPackageResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.RetrieveReplicaConfigurationPackageAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveReplicaConfigurationPackageRequest request) {
            return base.Channel.RetrieveReplicaConfigurationPackageAsync(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveReplicaConfigurationPackageResponse> RetrieveReplicaConfigurationPackageAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveReplicaConfigurationPackageRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RetrieveReplicaConfigurationPackageRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).RetrieveReplicaConfigurationPackageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ProbeConnectivityResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.ProbeConnectivityAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ProbeConnectivityRequest request) {
            return base.Channel.ProbeConnectivityAsync(request);
        }
        
        public System.Threading.Tasks.Task<ProbeConnectivityResponse> ProbeConnectivityAsync(ManagedObjectReference _this, string serviceUri, string authenticationType, SsoAdminDomainManagementServiceAuthenticationCredentails authnCredentials, string[] certificates) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ProbeConnectivityRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ProbeConnectivityRequest();
            inValue._this = _this;
            inValue.serviceUri = serviceUri;
            inValue.authenticationType = authenticationType;
            inValue.authnCredentials = authnCredentials;
            inValue.certificates = certificates;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).ProbeConnectivityAsync(inValue);
        }
        
        public System.Threading.Tasks.Task AddExternalDomainAsync(ManagedObjectReference _this, string serverType, string domainName, string domainAlias, SsoAdminExternalDomainDetails details, string authenticationType, SsoAdminDomainManagementServiceAuthenticationCredentails authnCredentials) {
            return base.Channel.AddExternalDomainAsync(_this, serverType, domainName, domainAlias, details, authenticationType, authnCredentials);
        }
        
        public System.Threading.Tasks.Task RegisterLocalOSDomainAsync(ManagedObjectReference _this, string domainName) {
            return base.Channel.RegisterLocalOSDomainAsync(_this, domainName);
        }
        
        public System.Threading.Tasks.Task<SsoAdminDomains> GetDomainsAsync(ManagedObjectReference _this) {
            return base.Channel.GetDomainsAsync(_this);
        }
        
        public System.Threading.Tasks.Task<SsoAdminExternalDomain> FindExternalDomainAsync(ManagedObjectReference _this, string name) {
            return base.Channel.FindExternalDomainAsync(_this, name);
        }
        
        public System.Threading.Tasks.Task SetBrandNameAsync(ManagedObjectReference _this, string brandName) {
            return base.Channel.SetBrandNameAsync(_this, brandName);
        }
        
        public System.Threading.Tasks.Task<string> GetBrandNameAsync(ManagedObjectReference _this) {
            return base.Channel.GetBrandNameAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetLogonBannerAsync(ManagedObjectReference _this, string logonBanner) {
            return base.Channel.SetLogonBannerAsync(_this, logonBanner);
        }
        
        public System.Threading.Tasks.Task<string> GetLogonBannerAsync(ManagedObjectReference _this) {
            return base.Channel.GetLogonBannerAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetLogonBannerTitleAsync(ManagedObjectReference _this, string logonBannerTitle) {
            return base.Channel.SetLogonBannerTitleAsync(_this, logonBannerTitle);
        }
        
        public System.Threading.Tasks.Task<string> GetLogonBannerTitleAsync(ManagedObjectReference _this) {
            return base.Channel.GetLogonBannerTitleAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetLogonBannerContentAsync(ManagedObjectReference _this, string logonBannerContent) {
            return base.Channel.SetLogonBannerContentAsync(_this, logonBannerContent);
        }
        
        public System.Threading.Tasks.Task<string> GetLogonBannerContentAsync(ManagedObjectReference _this) {
            return base.Channel.GetLogonBannerContentAsync(_this);
        }
        
        public System.Threading.Tasks.Task SetLogonBannerCheckboxFlagAsync(ManagedObjectReference _this, bool enableLogonBannerCheckbox) {
            return base.Channel.SetLogonBannerCheckboxFlagAsync(_this, enableLogonBannerCheckbox);
        }
        
        public System.Threading.Tasks.Task<bool> GetLogonBannerCheckboxFlagAsync(ManagedObjectReference _this) {
            return base.Channel.GetLogonBannerCheckboxFlagAsync(_this);
        }
        
        public System.Threading.Tasks.Task DisableLogonBannerAsync(ManagedObjectReference _this) {
            return base.Channel.DisableLogonBannerAsync(_this);
        }
        
        public System.Threading.Tasks.Task<bool> IsLogonBannerDisabledAsync(ManagedObjectReference _this) {
            return base.Channel.IsLogonBannerDisabledAsync(_this);
        }
        
        public System.Threading.Tasks.Task<string> GetSystemDomainNameAsync(ManagedObjectReference _this) {
            return base.Channel.GetSystemDomainNameAsync(_this);
        }
        
        public System.Threading.Tasks.Task<string> GetSystemTenantNameAsync(ManagedObjectReference _this) {
            return base.Channel.GetSystemTenantNameAsync(_this);
        }
        
        public System.Threading.Tasks.Task<string> GetLocalOSDomainNameAsync(ManagedObjectReference _this) {
            return base.Channel.GetLocalOSDomainNameAsync(_this);
        }
        
        public System.Threading.Tasks.Task UpdateExternalDomainDetailsAsync(ManagedObjectReference _this, string name, SsoAdminExternalDomainDetails details) {
            return base.Channel.UpdateExternalDomainDetailsAsync(_this, name, details);
        }
        
        public System.Threading.Tasks.Task UpdateExternalDomainAuthnTypeAsync(ManagedObjectReference _this, string name, string authnType, SsoAdminDomainManagementServiceAuthenticationCredentails authnCredentials) {
            return base.Channel.UpdateExternalDomainAuthnTypeAsync(_this, name, authnType, authnCredentials);
        }
        
        public System.Threading.Tasks.Task<bool> RegisterUpnSuffixAsync(ManagedObjectReference _this, string domainName, string upnSuffix) {
            return base.Channel.RegisterUpnSuffixAsync(_this, domainName, upnSuffix);
        }
        
        public System.Threading.Tasks.Task<bool> UnRegisterUpnSuffixAsync(ManagedObjectReference _this, string domainName, string upnSuffix) {
            return base.Channel.UnRegisterUpnSuffixAsync(_this, domainName, upnSuffix);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetUpnSuffixesResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetUpnSuffixesAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetUpnSuffixesRequest request) {
            return base.Channel.GetUpnSuffixesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUpnSuffixesResponse> GetUpnSuffixesAsync(ManagedObjectReference _this, string domainName) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetUpnSuffixesRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetUpnSuffixesRequest();
            inValue._this = _this;
            inValue.domainName = domainName;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetUpnSuffixesAsync(inValue);
        }
        
        public System.Threading.Tasks.Task DeleteDomainAsync(ManagedObjectReference _this, string name) {
            return base.Channel.DeleteDomainAsync(_this, name);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> GetSslCertificateManagerAsync(ManagedObjectReference _this) {
            return base.Channel.GetSslCertificateManagerAsync(_this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SetDefaultDomainsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.SetDefaultDomainsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SetDefaultDomainsRequest request) {
            return base.Channel.SetDefaultDomainsAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetDefaultDomainsResponse> SetDefaultDomainsAsync(ManagedObjectReference _this, string[] domainNames) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SetDefaultDomainsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SetDefaultDomainsRequest();
            inValue._this = _this;
            inValue.domainNames = domainNames;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).SetDefaultDomainsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetDefaultDomainsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetDefaultDomainsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetDefaultDomainsRequest request) {
            return base.Channel.GetDefaultDomainsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDefaultDomainsResponse> GetDefaultDomainsAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetDefaultDomainsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetDefaultDomainsRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetDefaultDomainsAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<SsoAdminConfigurationManagementServiceCertificateChain> GetSslIdentityAsync(ManagedObjectReference _this, string host, int ldapsPort) {
            return base.Channel.GetSslIdentityAsync(_this, host, ldapsPort);
        }
        
        public System.Threading.Tasks.Task RegisterLdapAsync(ManagedObjectReference _this, string serverType, string domainName, string domainAlias, SsoAdminLdapIdentitySourceDetails details, string authenticationType, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials) {
            return base.Channel.RegisterLdapAsync(_this, serverType, domainName, domainAlias, details, authenticationType, authnCredentials);
        }
        
        public System.Threading.Tasks.Task RegisterActiveDirectoryAsync(ManagedObjectReference _this, string domainName, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials, SsoAdminExternalDomainSchemaDetails schemaMapping) {
            return base.Channel.RegisterActiveDirectoryAsync(_this, domainName, authnCredentials, schemaMapping);
        }
        
        public System.Threading.Tasks.Task RegisterLocalOSAsync(ManagedObjectReference _this, string name) {
            return base.Channel.RegisterLocalOSAsync(_this, name);
        }
        
        public System.Threading.Tasks.Task<SsoAdminIdentitySources> GetAsync(ManagedObjectReference _this) {
            return base.Channel.GetAsync(_this);
        }
        
        public System.Threading.Tasks.Task<SsoAdminAuthenticationAccountInfo> GetActiveDirectoryAuthnAccountInfoAsync(ManagedObjectReference _this) {
            return base.Channel.GetActiveDirectoryAuthnAccountInfoAsync(_this);
        }
        
        public System.Threading.Tasks.Task<string> IdS_getSystemDomainNameAsync(ManagedObjectReference _this) {
            return base.Channel.IdS_getSystemDomainNameAsync(_this);
        }
        
        public System.Threading.Tasks.Task UpdateLdapAsync(ManagedObjectReference _this, string name, SsoAdminLdapIdentitySourceDetails details) {
            return base.Channel.UpdateLdapAsync(_this, name, details);
        }
        
        public System.Threading.Tasks.Task UpdateActiveDirectoryAsync(ManagedObjectReference _this, string domainName, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials, SsoAdminExternalDomainSchemaDetails schemaMapping) {
            return base.Channel.UpdateActiveDirectoryAsync(_this, domainName, authnCredentials, schemaMapping);
        }
        
        public System.Threading.Tasks.Task UpdateLdapAuthnTypeAsync(ManagedObjectReference _this, string name, string authnType, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials) {
            return base.Channel.UpdateLdapAuthnTypeAsync(_this, name, authnType, authnCredentials);
        }
        
        public System.Threading.Tasks.Task DeleteAsync(ManagedObjectReference _this, string name) {
            return base.Channel.DeleteAsync(_this, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_setDefaultDomainsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.IdS_setDefaultDomainsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_setDefaultDomainsRequest request) {
            return base.Channel.IdS_setDefaultDomainsAsync(request);
        }
        
        public System.Threading.Tasks.Task<IdS_setDefaultDomainsResponse> IdS_setDefaultDomainsAsync(ManagedObjectReference _this, string[] domainNames) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_setDefaultDomainsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_setDefaultDomainsRequest();
            inValue._this = _this;
            inValue.domainNames = domainNames;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).IdS_setDefaultDomainsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_getDefaultDomainsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.IdS_getDefaultDomainsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_getDefaultDomainsRequest request) {
            return base.Channel.IdS_getDefaultDomainsAsync(request);
        }
        
        public System.Threading.Tasks.Task<IdS_getDefaultDomainsResponse> IdS_getDefaultDomainsAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_getDefaultDomainsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_getDefaultDomainsRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).IdS_getDefaultDomainsAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> IdS_getSslCertificateManagerAsync(ManagedObjectReference _this) {
            return base.Channel.IdS_getSslCertificateManagerAsync(_this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_probeConnectivityResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.IdS_probeConnectivityAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_probeConnectivityRequest request) {
            return base.Channel.IdS_probeConnectivityAsync(request);
        }
        
        public System.Threading.Tasks.Task<IdS_probeConnectivityResponse> IdS_probeConnectivityAsync(ManagedObjectReference _this, string serviceUri, string authenticationType, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials, string[] certificates) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_probeConnectivityRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.IdS_probeConnectivityRequest();
            inValue._this = _this;
            inValue.serviceUri = serviceUri;
            inValue.authenticationType = authenticationType;
            inValue.authnCredentials = authnCredentials;
            inValue.certificates = certificates;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).IdS_probeConnectivityAsync(inValue);
        }
        
        public System.Threading.Tasks.Task IdS_probeLdapConnectivityAsync(ManagedObjectReference _this, string domainName, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredential, SsoAdminLdapIdentitySource identitySource) {
            return base.Channel.IdS_probeLdapConnectivityAsync(_this, domainName, authnCredential, identitySource);
        }
        
        public System.Threading.Tasks.Task<SsoAdminConfigurationManagementServiceCertificateChain> IdS_getSslIdentityAsync(ManagedObjectReference _this, string host, int ldapsPort) {
            return base.Channel.IdS_getSslIdentityAsync(_this, host, ldapsPort);
        }
        
        public System.Threading.Tasks.Task<SsoAdminLockoutPolicy> GetLockoutPolicyAsync(ManagedObjectReference _this) {
            return base.Channel.GetLockoutPolicyAsync(_this);
        }
        
        public System.Threading.Tasks.Task UpdateLockoutPolicyAsync(ManagedObjectReference _this, SsoAdminLockoutPolicy policy) {
            return base.Channel.UpdateLockoutPolicyAsync(_this, policy);
        }
        
        public System.Threading.Tasks.Task UpdateLocalPasswordPolicyAsync(ManagedObjectReference _this, SsoAdminPasswordPolicy policy) {
            return base.Channel.UpdateLocalPasswordPolicyAsync(_this, policy);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPasswordPolicy> GetLocalPasswordPolicyAsync(ManagedObjectReference _this) {
            return base.Channel.GetLocalPasswordPolicyAsync(_this);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> LookupAsync(ManagedObjectReference _this, SsoPrincipalId id, bool isGroup) {
            return base.Channel.LookupAsync(_this, id, isGroup);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPersonUser> FindPersonUserAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.FindPersonUserAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPersonUser> FindSelfPersonUserAsync(ManagedObjectReference _this) {
            return base.Channel.FindSelfPersonUserAsync(_this);
        }
        
        public System.Threading.Tasks.Task<SsoAdminSolutionUser> FindSolutionUserAsync(ManagedObjectReference _this, string userName) {
            return base.Channel.FindSolutionUserAsync(_this, userName);
        }
        
        public System.Threading.Tasks.Task<SsoAdminSolutionUser> FindSolutionUserByCertDNAsync(ManagedObjectReference _this, string certDN) {
            return base.Channel.FindSolutionUserByCertDNAsync(_this, certDN);
        }
        
        public System.Threading.Tasks.Task<SsoAdminUser> FindUserAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.FindUserAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<SsoAdminGroup> FindGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId) {
            return base.Channel.FindGroupAsync(_this, groupId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindPersonUsersAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersRequest request) {
            return base.Channel.FindPersonUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindPersonUsersResponse> FindPersonUsersAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindPersonUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindPersonUsersByNameAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameRequest request) {
            return base.Channel.FindPersonUsersByNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindPersonUsersByNameResponse> FindPersonUsersByNameAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindPersonUsersByNameAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindSolutionUsersAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersRequest request) {
            return base.Channel.FindSolutionUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindSolutionUsersResponse> FindSolutionUsersAsync(ManagedObjectReference _this, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersRequest();
            inValue._this = _this;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindSolutionUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindUsersAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersRequest request) {
            return base.Channel.FindUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindUsersResponse> FindUsersAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindUsersAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPrincipalDiscoveryServiceSearchResult> FindUserAccountAsync(ManagedObjectReference _this, string userName) {
            return base.Channel.FindUserAccountAsync(_this, userName);
        }
        
        public System.Threading.Tasks.Task<SsoAdminGroup> FindGroupAccountAsync(ManagedObjectReference _this, string groupName) {
            return base.Channel.FindGroupAccountAsync(_this, groupName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindGroupsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsRequest request) {
            return base.Channel.FindGroupsAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindGroupsResponse> FindGroupsAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindGroupsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindGroupsByNameAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameRequest request) {
            return base.Channel.FindGroupsByNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindGroupsByNameResponse> FindGroupsByNameAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindGroupsByNameAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPrincipalDiscoveryServiceSearchResult> FindAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            return base.Channel.FindAsync(_this, criteria, limit);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPrincipalDiscoveryServiceSearchResult> FindByNameAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit) {
            return base.Channel.FindByNameAsync(_this, criteria, limit);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersInGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindUsersInGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersInGroupRequest request) {
            return base.Channel.FindUsersInGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindUsersInGroupResponse> FindUsersInGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersInGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindUsersInGroupRequest();
            inValue._this = _this;
            inValue.groupId = groupId;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindUsersInGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameInGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindPersonUsersByNameInGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameInGroupRequest request) {
            return base.Channel.FindPersonUsersByNameInGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindPersonUsersByNameInGroupResponse> FindPersonUsersByNameInGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameInGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersByNameInGroupRequest();
            inValue._this = _this;
            inValue.groupId = groupId;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindPersonUsersByNameInGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersInGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindPersonUsersInGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersInGroupRequest request) {
            return base.Channel.FindPersonUsersInGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindPersonUsersInGroupResponse> FindPersonUsersInGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersInGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindPersonUsersInGroupRequest();
            inValue._this = _this;
            inValue.groupId = groupId;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindPersonUsersInGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersInGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindSolutionUsersInGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersInGroupRequest request) {
            return base.Channel.FindSolutionUsersInGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindSolutionUsersInGroupResponse> FindSolutionUsersInGroupAsync(ManagedObjectReference _this, string groupName, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersInGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindSolutionUsersInGroupRequest();
            inValue._this = _this;
            inValue.groupName = groupName;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindSolutionUsersInGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsInGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindGroupsInGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsInGroupRequest request) {
            return base.Channel.FindGroupsInGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindGroupsInGroupResponse> FindGroupsInGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsInGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsInGroupRequest();
            inValue._this = _this;
            inValue.groupId = groupId;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindGroupsInGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameInGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindGroupsByNameInGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameInGroupRequest request) {
            return base.Channel.FindGroupsByNameInGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindGroupsByNameInGroupResponse> FindGroupsByNameInGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameInGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindGroupsByNameInGroupRequest();
            inValue._this = _this;
            inValue.groupId = groupId;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindGroupsByNameInGroupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDirectParentGroupsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindDirectParentGroupsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDirectParentGroupsRequest request) {
            return base.Channel.FindDirectParentGroupsAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindDirectParentGroupsResponse> FindDirectParentGroupsAsync(ManagedObjectReference _this, SsoPrincipalId principalId) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDirectParentGroupsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDirectParentGroupsRequest();
            inValue._this = _this;
            inValue.principalId = principalId;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindDirectParentGroupsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindNestedParentGroupsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindNestedParentGroupsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindNestedParentGroupsRequest request) {
            return base.Channel.FindNestedParentGroupsAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindNestedParentGroupsResponse> FindNestedParentGroupsAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindNestedParentGroupsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindNestedParentGroupsRequest();
            inValue._this = _this;
            inValue.userId = userId;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindNestedParentGroupsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindLockedUsersResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindLockedUsersAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindLockedUsersRequest request) {
            return base.Channel.FindLockedUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindLockedUsersResponse> FindLockedUsersAsync(ManagedObjectReference _this, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindLockedUsersRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindLockedUsersRequest();
            inValue._this = _this;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindLockedUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledPersonUsersResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindDisabledPersonUsersAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledPersonUsersRequest request) {
            return base.Channel.FindDisabledPersonUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindDisabledPersonUsersResponse> FindDisabledPersonUsersAsync(ManagedObjectReference _this, string searchString, int limit) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledPersonUsersRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledPersonUsersRequest();
            inValue._this = _this;
            inValue.searchString = searchString;
            inValue.limit = limit;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindDisabledPersonUsersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledSolutionUsersResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindDisabledSolutionUsersAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledSolutionUsersRequest request) {
            return base.Channel.FindDisabledSolutionUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindDisabledSolutionUsersResponse> FindDisabledSolutionUsersAsync(ManagedObjectReference _this, string searchString) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledSolutionUsersRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindDisabledSolutionUsersRequest();
            inValue._this = _this;
            inValue.searchString = searchString;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindDisabledSolutionUsersAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<SsoAdminPersonUser> FindRegisteredExternalIDPUserAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.FindRegisteredExternalIDPUserAsync(_this, userId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetImplicitGroupNamesResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.GetImplicitGroupNamesAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetImplicitGroupNamesRequest request) {
            return base.Channel.GetImplicitGroupNamesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetImplicitGroupNamesResponse> GetImplicitGroupNamesAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetImplicitGroupNamesRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.GetImplicitGroupNamesRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).GetImplicitGroupNamesAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> CreateLocalPersonUserAsync(ManagedObjectReference _this, string userName, SsoAdminPersonDetails userDetails, string password) {
            return base.Channel.CreateLocalPersonUserAsync(_this, userName, userDetails, password);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> CreateLocalSolutionUserAsync(ManagedObjectReference _this, string userName, SsoAdminSolutionDetails userDetails, bool external) {
            return base.Channel.CreateLocalSolutionUserAsync(_this, userName, userDetails, external);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> CreateLocalGroupAsync(ManagedObjectReference _this, string groupName, SsoAdminGroupDetails groupDetails) {
            return base.Channel.CreateLocalGroupAsync(_this, groupName, groupDetails);
        }
        
        public System.Threading.Tasks.Task DeleteLocalPrincipalAsync(ManagedObjectReference _this, string principalName) {
            return base.Channel.DeleteLocalPrincipalAsync(_this, principalName);
        }
        
        public System.Threading.Tasks.Task<bool> RemoveFromLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId principalId, string groupName) {
            return base.Channel.RemoveFromLocalGroupAsync(_this, principalId, groupName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RemovePrincipalsFromLocalGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.RemovePrincipalsFromLocalGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RemovePrincipalsFromLocalGroupRequest request) {
            return base.Channel.RemovePrincipalsFromLocalGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemovePrincipalsFromLocalGroupResponse> RemovePrincipalsFromLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId[] principalsIds, string groupName) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RemovePrincipalsFromLocalGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.RemovePrincipalsFromLocalGroupRequest();
            inValue._this = _this;
            inValue.principalsIds = principalsIds;
            inValue.groupName = groupName;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).RemovePrincipalsFromLocalGroupAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<bool> AddUserToLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId userId, string groupName) {
            return base.Channel.AddUserToLocalGroupAsync(_this, userId, groupName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddUsersToLocalGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.AddUsersToLocalGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddUsersToLocalGroupRequest request) {
            return base.Channel.AddUsersToLocalGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddUsersToLocalGroupResponse> AddUsersToLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId[] userIds, string groupName) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddUsersToLocalGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddUsersToLocalGroupRequest();
            inValue._this = _this;
            inValue.userIds = userIds;
            inValue.groupName = groupName;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).AddUsersToLocalGroupAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<bool> AddGroupToLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId, string groupName) {
            return base.Channel.AddGroupToLocalGroupAsync(_this, groupId, groupName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddGroupsToLocalGroupResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.AddGroupsToLocalGroupAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddGroupsToLocalGroupRequest request) {
            return base.Channel.AddGroupsToLocalGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddGroupsToLocalGroupResponse> AddGroupsToLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId[] groupIds, string groupName) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddGroupsToLocalGroupRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.AddGroupsToLocalGroupRequest();
            inValue._this = _this;
            inValue.groupIds = groupIds;
            inValue.groupName = groupName;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).AddGroupsToLocalGroupAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> UpdateLocalPersonUserDetailsAsync(ManagedObjectReference _this, string userName, SsoAdminPersonDetails userDetails) {
            return base.Channel.UpdateLocalPersonUserDetailsAsync(_this, userName, userDetails);
        }
        
        public System.Threading.Tasks.Task ResetLocalPersonUserPasswordAsync(ManagedObjectReference _this, string userName, string newPassword) {
            return base.Channel.ResetLocalPersonUserPasswordAsync(_this, userName, newPassword);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> UpdateLocalSolutionUserDetailsAsync(ManagedObjectReference _this, string userName, SsoAdminSolutionDetails userDetails) {
            return base.Channel.UpdateLocalSolutionUserDetailsAsync(_this, userName, userDetails);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> UpdateLocalGroupDetailsAsync(ManagedObjectReference _this, string groupName, SsoAdminGroupDetails groupDetails) {
            return base.Channel.UpdateLocalGroupDetailsAsync(_this, groupName, groupDetails);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> UpdateSelfLocalPersonUserDetailsAsync(ManagedObjectReference _this, SsoAdminPersonDetails userDetails) {
            return base.Channel.UpdateSelfLocalPersonUserDetailsAsync(_this, userDetails);
        }
        
        public System.Threading.Tasks.Task DeleteSelfSolutionUserAsync(ManagedObjectReference _this) {
            return base.Channel.DeleteSelfSolutionUserAsync(_this);
        }
        
        public System.Threading.Tasks.Task ResetSelfLocalPersonUserPasswordAsync(ManagedObjectReference _this, string newPassword) {
            return base.Channel.ResetSelfLocalPersonUserPasswordAsync(_this, newPassword);
        }
        
        public System.Threading.Tasks.Task ResetLocalUserPasswordAsync(ManagedObjectReference _this, string username, string currentPassword, string newPassword) {
            return base.Channel.ResetLocalUserPasswordAsync(_this, username, currentPassword, newPassword);
        }
        
        public System.Threading.Tasks.Task<SsoPrincipalId> UpdateSelfLocalSolutionUserDetailsAsync(ManagedObjectReference _this, SsoAdminSolutionDetails userDetails) {
            return base.Channel.UpdateSelfLocalSolutionUserDetailsAsync(_this, userDetails);
        }
        
        public System.Threading.Tasks.Task<bool> UnlockUserAccountAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.UnlockUserAccountAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<bool> EnableUserAccountAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.EnableUserAccountAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<bool> DisableUserAccountAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.DisableUserAccountAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<int> GetDaysRemainingUntilPasswordExpirationAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.GetDaysRemainingUntilPasswordExpirationAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<int> GetDaysRemainingUntilSelfPasswordExpirationAsync(ManagedObjectReference _this) {
            return base.Channel.GetDaysRemainingUntilSelfPasswordExpirationAsync(_this);
        }
        
        public System.Threading.Tasks.Task<bool> RegisterExternalUserAsync(ManagedObjectReference _this, SsoPrincipalId externalUserId) {
            return base.Channel.RegisterExternalUserAsync(_this, externalUserId);
        }
        
        public System.Threading.Tasks.Task<bool> RemoveExternalUserAsync(ManagedObjectReference _this, SsoPrincipalId externalUserId) {
            return base.Channel.RemoveExternalUserAsync(_this, externalUserId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ExportFullStateResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.ExportFullStateAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ExportFullStateRequest request) {
            return base.Channel.ExportFullStateAsync(request);
        }
        
        public System.Threading.Tasks.Task<ExportFullStateResponse> ExportFullStateAsync(ManagedObjectReference _this) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ExportFullStateRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ExportFullStateRequest();
            inValue._this = _this;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).ExportFullStateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ImportFullStateResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.ImportFullStateAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ImportFullStateRequest request) {
            return base.Channel.ImportFullStateAsync(request);
        }
        
        public System.Threading.Tasks.Task<ImportFullStateResponse> ImportFullStateAsync(ManagedObjectReference _this, byte[] fullState) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ImportFullStateRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.ImportFullStateRequest();
            inValue._this = _this;
            inValue.fullState = fullState;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).ImportFullStateAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<bool> SetRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role) {
            return base.Channel.SetRoleAsync(_this, userId, role);
        }
        
        public System.Threading.Tasks.Task<bool> HasAdministratorRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.HasAdministratorRoleAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<bool> HasConfigurationUserRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.HasConfigurationUserRoleAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<bool> HasRegularUserRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            return base.Channel.HasRegularUserRoleAsync(_this, userId);
        }
        
        public System.Threading.Tasks.Task<bool> GrantWSTrustRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role) {
            return base.Channel.GrantWSTrustRoleAsync(_this, userId, role);
        }
        
        public System.Threading.Tasks.Task<bool> RevokeWSTrustRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role) {
            return base.Channel.RevokeWSTrustRoleAsync(_this, userId, role);
        }
        
        public System.Threading.Tasks.Task<bool> GrantIDPProvisioningRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role) {
            return base.Channel.GrantIDPProvisioningRoleAsync(_this, userId, role);
        }
        
        public System.Threading.Tasks.Task<bool> RevokeIDPProvisioningRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role) {
            return base.Channel.RevokeIDPProvisioningRoleAsync(_this, userId, role);
        }
        
        public System.Threading.Tasks.Task<SsoAdminServiceContent> SsoAdminServiceInstanceAsync(ManagedObjectReference _this) {
            return base.Channel.SsoAdminServiceInstanceAsync(_this);
        }
        
        public System.Threading.Tasks.Task<SsoAdminSmtpConfig> GetSmtpConfigurationAsync(ManagedObjectReference _this) {
            return base.Channel.GetSmtpConfigurationAsync(_this);
        }
        
        public System.Threading.Tasks.Task UpdateSmtpConfigurationAsync(ManagedObjectReference _this, SsoAdminSmtpConfig config) {
            return base.Channel.UpdateSmtpConfigurationAsync(_this, config);
        }
        
        public System.Threading.Tasks.Task SendMailAsync(ManagedObjectReference _this, SsoAdminMailContent content) {
            return base.Channel.SendMailAsync(_this, content);
        }
        
        public System.Threading.Tasks.Task<SsoAdminSsoHealthStats> GetSsoStatisticsAsync(ManagedObjectReference _this) {
            return base.Channel.GetSsoStatisticsAsync(_this);
        }
        
        public System.Threading.Tasks.Task<SsoAdminActiveDirectoryJoinInfo> IdS_getActiveDirectoryJoinStatusAsync(ManagedObjectReference _this) {
            return base.Channel.IdS_getActiveDirectoryJoinStatusAsync(_this);
        }
        
        public System.Threading.Tasks.Task JoinActiveDirectoryAsync(ManagedObjectReference _this, string username, string password, string domain, string orgUnit) {
            return base.Channel.JoinActiveDirectoryAsync(_this, username, password, domain, orgUnit);
        }
        
        public System.Threading.Tasks.Task LeaveActiveDirectoryAsync(ManagedObjectReference _this, string username, string password) {
            return base.Channel.LeaveActiveDirectoryAsync(_this, username, password);
        }
        
        public System.Threading.Tasks.Task<bool> IsMemberOfGroupAsync(ManagedObjectReference _this, SsoPrincipalId userId, SsoPrincipalId groupId) {
            return base.Channel.IsMemberOfGroupAsync(_this, userId, groupId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindParentGroupsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindParentGroupsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindParentGroupsRequest request) {
            return base.Channel.FindParentGroupsAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindParentGroupsResponse> FindParentGroupsAsync(ManagedObjectReference _this, SsoPrincipalId userId, SsoPrincipalId[] groupList) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindParentGroupsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindParentGroupsRequest();
            inValue._this = _this;
            inValue.userId = userId;
            inValue.groupList = groupList;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindParentGroupsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindAllParentGroupsResponse> EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType.FindAllParentGroupsAsync(EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindAllParentGroupsRequest request) {
            return base.Channel.FindAllParentGroupsAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindAllParentGroupsResponse> FindAllParentGroupsAsync(ManagedObjectReference _this, SsoPrincipalId userId) {
            EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindAllParentGroupsRequest inValue = new EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.FindAllParentGroupsRequest();
            inValue._this = _this;
            inValue.userId = userId;
            return ((EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2.SsoPortType)(this)).FindAllParentGroupsAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<SsoGroupcheckServiceContent> SsoGroupcheckServiceInstanceAsync(ManagedObjectReference _this) {
            return base.Channel.SsoGroupcheckServiceInstanceAsync(_this);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.SsoPort)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.SsoPort)) {
                return new System.ServiceModel.EndpointAddress("https://localhost/sdk/ssoService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return SsoPortTypeClient.GetBindingForEndpoint(EndpointConfiguration.SsoPort);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return SsoPortTypeClient.GetEndpointAddress(EndpointConfiguration.SsoPort);
        }
        
        public enum EndpointConfiguration {
            
            SsoPort,
        }
    }
}
