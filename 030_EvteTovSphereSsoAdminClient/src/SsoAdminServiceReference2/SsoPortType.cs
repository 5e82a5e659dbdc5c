/*
 * Declares the WCF client side of a SOAP service in the urn:sso namespace. Each Task-returning
 * method is one operation, named after the method without its Async suffix. Its request wraps the
 * parameters as elements named after them, and its reply is read back through XmlSerializer. Most
 * operations pass their arguments directly; the later ones take a single request class whose
 * MessageContract fields, ordered by Order, make up the body, and they get back a matching
 * response class. Every operation's first value is the ManagedObjectReference _this that addresses
 * the server object, and a SOAP fault ends the returned Task with an exception.
 */
namespace EvteTo.vSphere.SsoAdminClient.SsoAdminServiceReference2 {
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <summary>
    /// XmlSerializerFormat has XmlSerializer, not DataContractSerializer, write and read every
    /// message, so the XmlType, XmlElement and XmlAttribute attributes on the data classes decide
    /// their XML. SupportFaults=true makes fault details go through the same serializer.
    /// </summary>
    [ServiceContract(Namespace="urn:sso")]
    [XmlSerializerFormat(SupportFaults=true)]
    public interface SsoPortType {
        /// <summary>
        /// ReplyAction="*" accepts a reply whatever its action header says. Only ReplyAction is
        /// set, so the request action is derived from the contract and operation names, and
        /// renaming a method or the interface changes what is sent. Login carries only _this and
        /// returns nothing but completion.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task LoginAsync(ManagedObjectReference _this);

        /// <summary>
        /// Mirrors Login: only _this goes out, and the Task simply completes or faults.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task LogoutAsync(ManagedObjectReference _this);

        /// <summary>
        /// The locale string is the one body element besides _this. Unlike most setters here, this
        /// operation also returns a string read from the reply.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<string> SetLocaleAsync(ManagedObjectReference _this, string locale);

        /// <summary>
        /// Sends nothing beyond _this and reads a string back; this is the counterpart of
        /// SetLocaleAsync.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<string> GetLocaleAsync(ManagedObjectReference _this);

        /// <summary>
        /// Parameter names are element names on the wire, so renaming certificate, or reordering
        /// parameters, changes the request. The bool result comes from the reply body.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> AddCertificateAsync(ManagedObjectReference _this, string certificate);

        /// <summary>
        /// Looks up by a fingerprint string and returns a string. DeleteCertificateAsync takes the
        /// same kind of argument.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<string> FindCertificateAsync(ManagedObjectReference _this, string fingerprint);

        /// <summary>
        /// Takes the same single fingerprint argument as FindCertificateAsync, but returns a bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> DeleteCertificateAsync(ManagedObjectReference _this, string fingerprint);

        /// <summary>
        /// The stsConfig object is serialized under its urn:sso type as a nested element after
        /// _this.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task ImportTrustedSTSConfigurationAsync(ManagedObjectReference _this, SsoAdminTrustedSTSConfig stsConfig);

        /// <summary>
        /// Removal is keyed by an issuerName string, not by the config object that
        /// ImportTrustedSTSConfigurationAsync sends.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task RemoveTrustedSTSConfigurationAsync(ManagedObjectReference _this, string issuerName);

        /// <summary>
        /// Takes the configuration as one string, externalIDPConfigDoc, rather than as the
        /// structured SsoAdminIDPConfiguration that CreateExternalIDPConfigurationAsync sends.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task ImportExternalIDPConfigurationAsync(ManagedObjectReference _this, string externalIDPConfigDoc);

        /// <summary>
        /// Create and Set both send an SsoAdminIDPConfiguration named config; only the operation
        /// name tells the server which one to run.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task CreateExternalIDPConfigurationAsync(ManagedObjectReference _this, SsoAdminIDPConfiguration config);

        /// <summary>
        /// Looks up by entityID, the same key the delete and JIT operations below take.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminIDPConfiguration> GetExternalIDPConfigurationAsync(ManagedObjectReference _this, string entityID);

        /// <summary>
        /// Has the same argument shape as CreateExternalIDPConfigurationAsync and differs from it
        /// only in operation name.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetExternalIDPConfigurationAsync(ManagedObjectReference _this, SsoAdminIDPConfiguration config);

        /// <summary>
        /// Delete and DeleteAndUsers both send a single entityID, so the wrapper element is what
        /// tells them apart.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task DeleteExternalIDPConfigurationAsync(ManagedObjectReference _this, string entityID);

        [OperationContract(ReplyAction="*")]
        Task DeleteExternalIDPConfigurationAndUsersAsync(ManagedObjectReference _this, string entityID);

        /// <summary>
        /// The parameter is spelled entityId, and because the element name follows the parameter,
        /// that spelling rather than entityID is what is sent.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminConfigurationManagementServiceCertificateChain> GetExternalIdpTrustedCertificateChainAsync(ManagedObjectReference _this, string entityId);

        /// <summary>
        /// Takes the same fingerprint argument as DeleteCertificateAsync but is a separate
        /// operation.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> DeleteTrustedCertificateAsync(ManagedObjectReference _this, string fingerprint);

        /// <summary>
        /// Sends a key string and a certificate chain object. SetSignerIdentityAsync places an
        /// admin principal and a password ahead of these same two values.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetNewSignerIdentityAsync(ManagedObjectReference _this, string signingKey, SsoAdminConfigurationManagementServiceCertificateChain signingCertificateChain);

        /// <summary>
        /// The five values go out in parameter order: adminUser, adminPass, signingKey, then
        /// signingCertificateChain. adminPass travels as a string element in the body.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetSignerIdentityAsync(ManagedObjectReference _this, SsoPrincipalId adminUser, string adminPass, string signingKey, SsoAdminConfigurationManagementServiceCertificateChain signingCertificateChain);

        /// <summary>
        /// Returns a long, and SetClockToleranceAsync sends a long named milliseconds.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<long> GetClockToleranceAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task SetClockToleranceAsync(ManagedObjectReference _this, long milliseconds);

        /// <summary>
        /// Each of the Get/Set pairs from here to the token lifetimes reads or writes one number:
        /// an int for the delegation and renew counts, and a long for the lifetimes.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<int> GetDelegationCountAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task SetDelegationCountAsync(ManagedObjectReference _this, int delegationCount);

        [OperationContract(ReplyAction="*")]
        Task<int> GetRenewCountAsync(ManagedObjectReference _this);

        /// <summary>
        /// renewCount is an int element; the Task from a setter like this completes with no value.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetRenewCountAsync(ManagedObjectReference _this, int renewCount);

        /// <summary>
        /// Bearer and HoK lifetimes both use a long parameter named maxLifetime, so the operation
        /// name alone separates them.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<long> GetMaximumBearerTokenLifetimeAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task SetMaximumBearerTokenLifetimeAsync(ManagedObjectReference _this, long maxLifetime);

        [OperationContract(ReplyAction="*")]
        Task<long> GetMaximumHoKTokenLifetimeAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task SetMaximumHoKTokenLifetimeAsync(ManagedObjectReference _this, long maxLifetime);

        /// <summary>
        /// Get and Update use the same SsoAdminPasswordExpirationConfig type, so an object that was
        /// read can be passed back to UpdatePasswordExpirationConfigurationAsync.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminPasswordExpirationConfig> GetPasswordExpirationConfigurationAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task UpdatePasswordExpirationConfigurationAsync(ManagedObjectReference _this, SsoAdminPasswordExpirationConfig config);

        /// <summary>
        /// The SAML metadata goes out as a single string element named samlConfigDoc.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task ImportSAMLMetadataAsync(ManagedObjectReference _this, string samlConfigDoc);

        /// <summary>
        /// Removes a relying party by its rpName string.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task DeleteRelyingPartyAsync(ManagedObjectReference _this, string rpName);

        /// <summary>
        /// Sends only _this and returns a string.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<string> GetIssuerNameAsync(ManagedObjectReference _this);

        /// <summary>
        /// Reads a bool for one entityID. SetExternalIDPJitAttributeAsync writes the same setting
        /// with enableJit, which follows entityID in the body.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> IsExternalIDPJitEnabledAsync(ManagedObjectReference _this, string entityID);

        [OperationContract(ReplyAction="*")]
        Task SetExternalIDPJitAttributeAsync(ManagedObjectReference _this, string entityID, bool enableJit);

        /// <summary>
        /// Set and Get exchange the same SsoAdminAuthnPolicy type.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetAuthnPolicyAsync(ManagedObjectReference _this, SsoAdminAuthnPolicy policy);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminAuthnPolicy> GetAuthnPolicyAsync(ManagedObjectReference _this);

        /// <summary>
        /// Takes no argument beyond _this and is answered with a bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> IsMultiSiteDeploymentAsync(ManagedObjectReference _this);

        /// <summary>
        /// Seven values go out in parameter order, with details and authnCredentials as nested
        /// objects. The credentials type here is
        /// SsoAdminDomainManagementServiceAuthenticationCredentails, a different class from the
        /// IdentitySource credentials type that RegisterLdapAsync takes.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task AddExternalDomainAsync(ManagedObjectReference _this, string serverType, string domainName, string domainAlias, SsoAdminExternalDomainDetails details, string authenticationType, SsoAdminDomainManagementServiceAuthenticationCredentails authnCredentials);

        /// <summary>
        /// Registers by a single domainName string.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task RegisterLocalOSDomainAsync(ManagedObjectReference _this, string domainName);

        /// <summary>
        /// Returns SsoAdminDomains. FindExternalDomainAsync looks up a single domain by name.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminDomains> GetDomainsAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminExternalDomain> FindExternalDomainAsync(ManagedObjectReference _this, string name);

        /// <summary>
        /// The brand name and the logon banner settings below are Set/Get pairs, each for one
        /// string or bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetBrandNameAsync(ManagedObjectReference _this, string brandName);

        [OperationContract(ReplyAction="*")]
        Task<string> GetBrandNameAsync(ManagedObjectReference _this);

        /// <summary>
        /// Each banner setter sends one string element, named after its parameter, after _this.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetLogonBannerAsync(ManagedObjectReference _this, string logonBanner);

        [OperationContract(ReplyAction="*")]
        Task<string> GetLogonBannerAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task SetLogonBannerTitleAsync(ManagedObjectReference _this, string logonBannerTitle);

        [OperationContract(ReplyAction="*")]
        Task<string> GetLogonBannerTitleAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task SetLogonBannerContentAsync(ManagedObjectReference _this, string logonBannerContent);

        [OperationContract(ReplyAction="*")]
        Task<string> GetLogonBannerContentAsync(ManagedObjectReference _this);

        /// <summary>
        /// The checkbox flag is a bool element, so it is always sent, even when false.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SetLogonBannerCheckboxFlagAsync(ManagedObjectReference _this, bool enableLogonBannerCheckbox);

        [OperationContract(ReplyAction="*")]
        Task<bool> GetLogonBannerCheckboxFlagAsync(ManagedObjectReference _this);

        /// <summary>
        /// Sends only _this; IsLogonBannerDisabledAsync reads back a bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task DisableLogonBannerAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task<bool> IsLogonBannerDisabledAsync(ManagedObjectReference _this);

        /// <summary>
        /// GetSystemDomainNameAsync and IdS_getSystemDomainNameAsync have the same shape but are
        /// separate operations, GetSystemDomainName and IdS_getSystemDomainName.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<string> GetSystemDomainNameAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task<string> GetSystemTenantNameAsync(ManagedObjectReference _this);

        /// <summary>
        /// Like the two system-name getters above, it sends only _this and reads a string.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<string> GetLocalOSDomainNameAsync(ManagedObjectReference _this);

        /// <summary>
        /// Updates the external domain with the given name, using the details type that
        /// AddExternalDomainAsync sends.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task UpdateExternalDomainDetailsAsync(ManagedObjectReference _this, string name, SsoAdminExternalDomainDetails details);

        /// <summary>
        /// Changes the authentication type and credentials of a named domain, using the same
        /// credentials class as AddExternalDomainAsync.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task UpdateExternalDomainAuthnTypeAsync(ManagedObjectReference _this, string name, string authnType, SsoAdminDomainManagementServiceAuthenticationCredentails authnCredentials);

        /// <summary>
        /// Register and UnRegister send the same domainName and upnSuffix pair and return a bool.
        /// GetUpnSuffixesAsync lists suffixes through a request class.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> RegisterUpnSuffixAsync(ManagedObjectReference _this, string domainName, string upnSuffix);

        [OperationContract(ReplyAction="*")]
        Task<bool> UnRegisterUpnSuffixAsync(ManagedObjectReference _this, string domainName, string upnSuffix);

        /// <summary>
        /// Deletes a domain by name. Its operation is DeleteDomain, which is separate from the
        /// Delete operation of DeleteAsync.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task DeleteDomainAsync(ManagedObjectReference _this, string name);

        /// <summary>
        /// Returns a ManagedObjectReference of the same type taken as _this, so the result can
        /// address later calls.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<ManagedObjectReference> GetSslCertificateManagerAsync(ManagedObjectReference _this);

        /// <summary>
        /// host goes out as a string and ldapsPort as an int. IdS_getSslIdentityAsync has the same
        /// shape under another operation name.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminConfigurationManagementServiceCertificateChain> GetSslIdentityAsync(ManagedObjectReference _this, string host, int ldapsPort);

        /// <summary>
        /// Has the same parameter layout as AddExternalDomainAsync, but with the LDAP details type
        /// and the IdentitySource credentials type.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task RegisterLdapAsync(ManagedObjectReference _this, string serverType, string domainName, string domainAlias, SsoAdminLdapIdentitySourceDetails details, string authenticationType, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials);

        /// <summary>
        /// Takes credentials before schemaMapping; UpdateActiveDirectoryAsync takes the same three
        /// values in the same order.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task RegisterActiveDirectoryAsync(ManagedObjectReference _this, string domainName, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials, SsoAdminExternalDomainSchemaDetails schemaMapping);

        /// <summary>
        /// Takes a parameter called name, while RegisterLocalOSDomainAsync takes domainName, so the
        /// two bodies use different element names.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task RegisterLocalOSAsync(ManagedObjectReference _this, string name);

        /// <summary>
        /// Dropping Async from GetAsync leaves the operation name Get, which is also the request's
        /// wrapper element name.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminIdentitySources> GetAsync(ManagedObjectReference _this);

        /// <summary>
        /// Sends only _this and returns an SsoAdminAuthenticationAccountInfo.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminAuthenticationAccountInfo> GetActiveDirectoryAuthnAccountInfoAsync(ManagedObjectReference _this);

        /// <summary>
        /// Methods with the IdS_ prefix keep the prefix and the lower-case letter after it in the
        /// operation name, because only the Async suffix is removed.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<string> IdS_getSystemDomainNameAsync(ManagedObjectReference _this);

        /// <summary>
        /// Updates a named LDAP source with the same details type that RegisterLdapAsync sends.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task UpdateLdapAsync(ManagedObjectReference _this, string name, SsoAdminLdapIdentitySourceDetails details);

        [OperationContract(ReplyAction="*")]
        Task UpdateActiveDirectoryAsync(ManagedObjectReference _this, string domainName, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials, SsoAdminExternalDomainSchemaDetails schemaMapping);

        /// <summary>
        /// Works like UpdateExternalDomainAuthnTypeAsync, but takes the IdentitySource credentials
        /// type.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task UpdateLdapAuthnTypeAsync(ManagedObjectReference _this, string name, string authnType, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials);

        /// <summary>
        /// DeleteAsync becomes the operation Delete, keyed by a name string.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task DeleteAsync(ManagedObjectReference _this, string name);

        /// <summary>
        /// Returns a reference that can itself be passed as _this, the same as
        /// GetSslCertificateManagerAsync.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<ManagedObjectReference> IdS_getSslCertificateManagerAsync(ManagedObjectReference _this);

        /// <summary>
        /// The credentials parameter is the singular authnCredential, and its element is named the
        /// same way. The last value is a whole SsoAdminLdapIdentitySource object.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task IdS_probeLdapConnectivityAsync(ManagedObjectReference _this, string domainName, SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredential, SsoAdminLdapIdentitySource identitySource);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminConfigurationManagementServiceCertificateChain> IdS_getSslIdentityAsync(ManagedObjectReference _this, string host, int ldapsPort);

        /// <summary>
        /// The lockout policy is read and written as a single SsoAdminLockoutPolicy object.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminLockoutPolicy> GetLockoutPolicyAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task UpdateLockoutPolicyAsync(ManagedObjectReference _this, SsoAdminLockoutPolicy policy);

        /// <summary>
        /// For the local password policy, Update is listed before Get; both use
        /// SsoAdminPasswordPolicy.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task UpdateLocalPasswordPolicyAsync(ManagedObjectReference _this, SsoAdminPasswordPolicy policy);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminPasswordPolicy> GetLocalPasswordPolicyAsync(ManagedObjectReference _this);

        /// <summary>
        /// isGroup goes out as a bool element after the SsoPrincipalId, and a principal id comes
        /// back.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> LookupAsync(ManagedObjectReference _this, SsoPrincipalId id, bool isGroup);

        /// <summary>
        /// MessageParameter names the returned element returnval, so the person user is read from
        /// that element of the reply rather than from the name WCF would otherwise derive from the
        /// operation.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<SsoAdminPersonUser> FindPersonUserAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        /// <summary>
        /// Sends only _this and reads an SsoAdminPersonUser, whose id and details are filled from
        /// the reply's child elements.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminPersonUser> FindSelfPersonUserAsync(ManagedObjectReference _this);

        /// <summary>
        /// Solution users are looked up by a userName string here, and by a certificate DN string
        /// in the next operation, not by SsoPrincipalId.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminSolutionUser> FindSolutionUserAsync(ManagedObjectReference _this, string userName);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminSolutionUser> FindSolutionUserByCertDNAsync(ManagedObjectReference _this, string certDN);

        /// <summary>
        /// FindUser and FindGroup take principal ids, while the Account variants below take plain
        /// name strings.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminUser> FindUserAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminGroup> FindGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId);

        /// <summary>
        /// Returns a search result object, while FindGroupAccountAsync returns the group type
        /// itself.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminPrincipalDiscoveryServiceSearchResult> FindUserAccountAsync(ManagedObjectReference _this, string userName);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminGroup> FindGroupAccountAsync(ManagedObjectReference _this, string groupName);

        /// <summary>
        /// Find and FindByName send the same criteria type and int limit, so only the wrapper
        /// element name tells them apart. The criteria's searchString and domain become its child
        /// elements.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminPrincipalDiscoveryServiceSearchResult> FindAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit);

        [OperationContract(ReplyAction="*")]
        Task<SsoAdminPrincipalDiscoveryServiceSearchResult> FindByNameAsync(ManagedObjectReference _this, SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria, int limit);

        /// <summary>
        /// Takes an SsoPrincipalId and returns the person user type that FindPersonUserAsync also
        /// returns.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminPersonUser> FindRegisteredExternalIDPUserAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        /// <summary>
        /// Sends the person details before the password string, following parameter order, and
        /// returns the new principal's SsoPrincipalId.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> CreateLocalPersonUserAsync(ManagedObjectReference _this, string userName, SsoAdminPersonDetails userDetails, string password);

        /// <summary>
        /// external is a bool element and so is always sent. The details type is
        /// SsoAdminSolutionDetails.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> CreateLocalSolutionUserAsync(ManagedObjectReference _this, string userName, SsoAdminSolutionDetails userDetails, bool external);

        /// <summary>
        /// Sends the group name and an SsoAdminGroupDetails, whose description is the only field it
        /// writes.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> CreateLocalGroupAsync(ManagedObjectReference _this, string groupName, SsoAdminGroupDetails groupDetails);

        /// <summary>
        /// Deletes by a principalName string rather than by an SsoPrincipalId.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task DeleteLocalPrincipalAsync(ManagedObjectReference _this, string principalName);

        /// <summary>
        /// Each single-principal membership call returns a bool. The batch forms further down take
        /// arrays through request classes.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> RemoveFromLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId principalId, string groupName);

        [OperationContract(ReplyAction="*")]
        Task<bool> AddUserToLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId userId, string groupName);

        [OperationContract(ReplyAction="*")]
        Task<bool> AddGroupToLocalGroupAsync(ManagedObjectReference _this, SsoPrincipalId groupId, string groupName);

        /// <summary>
        /// The update calls from here on send a name and a details object, and read an
        /// SsoPrincipalId from the reply.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> UpdateLocalPersonUserDetailsAsync(ManagedObjectReference _this, string userName, SsoAdminPersonDetails userDetails);

        /// <summary>
        /// newPassword is sent as a plain string element after userName.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task ResetLocalPersonUserPasswordAsync(ManagedObjectReference _this, string userName, string newPassword);

        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> UpdateLocalSolutionUserDetailsAsync(ManagedObjectReference _this, string userName, SsoAdminSolutionDetails userDetails);

        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> UpdateLocalGroupDetailsAsync(ManagedObjectReference _this, string groupName, SsoAdminGroupDetails groupDetails);

        /// <summary>
        /// The Self variants drop the userName argument and send only the details or the new
        /// password.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> UpdateSelfLocalPersonUserDetailsAsync(ManagedObjectReference _this, SsoAdminPersonDetails userDetails);

        [OperationContract(ReplyAction="*")]
        Task DeleteSelfSolutionUserAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task ResetSelfLocalPersonUserPasswordAsync(ManagedObjectReference _this, string newPassword);

        /// <summary>
        /// Sends username, currentPassword and newPassword in that order; the parameter here is
        /// spelled username with a lower-case n, and the element name follows it.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task ResetLocalUserPasswordAsync(ManagedObjectReference _this, string username, string currentPassword, string newPassword);

        [OperationContract(ReplyAction="*")]
        Task<SsoPrincipalId> UpdateSelfLocalSolutionUserDetailsAsync(ManagedObjectReference _this, SsoAdminSolutionDetails userDetails);

        /// <summary>
        /// Unlock, Enable and Disable each take an SsoPrincipalId and return a bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> UnlockUserAccountAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        [OperationContract(ReplyAction="*")]
        Task<bool> EnableUserAccountAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        [OperationContract(ReplyAction="*")]
        Task<bool> DisableUserAccountAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        /// <summary>
        /// Returns an int read from the reply for the given principal; the Self variant below needs
        /// only _this.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<int> GetDaysRemainingUntilPasswordExpirationAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        [OperationContract(ReplyAction="*")]
        Task<int> GetDaysRemainingUntilSelfPasswordExpirationAsync(ManagedObjectReference _this);

        /// <summary>
        /// Register and Remove take the external user's SsoPrincipalId and return a bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> RegisterExternalUserAsync(ManagedObjectReference _this, SsoPrincipalId externalUserId);

        [OperationContract(ReplyAction="*")]
        Task<bool> RemoveExternalUserAsync(ManagedObjectReference _this, SsoPrincipalId externalUserId);

        /// <summary>
        /// The role is a plain string. SetRole and the Grant/Revoke calls below all return a bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> SetRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role);

        /// <summary>
        /// The three Has...Role checks share one shape: a principal id goes in and a bool comes
        /// out.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> HasAdministratorRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        [OperationContract(ReplyAction="*")]
        Task<bool> HasConfigurationUserRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        [OperationContract(ReplyAction="*")]
        Task<bool> HasRegularUserRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId);

        /// <summary>
        /// Grant and Revoke, for both WS-Trust and IDP provisioning roles, send the principal first
        /// and the role string second.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> GrantWSTrustRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role);

        [OperationContract(ReplyAction="*")]
        Task<bool> RevokeWSTrustRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role);

        [OperationContract(ReplyAction="*")]
        Task<bool> GrantIDPProvisioningRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role);

        [OperationContract(ReplyAction="*")]
        Task<bool> RevokeIDPProvisioningRoleAsync(ManagedObjectReference _this, SsoPrincipalId userId, string role);

        /// <summary>
        /// Takes only _this and returns SsoAdminServiceContent. SsoGroupcheckServiceInstanceAsync
        /// follows the same pattern for its own content type.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminServiceContent> SsoAdminServiceInstanceAsync(ManagedObjectReference _this);

        /// <summary>
        /// The SMTP configuration is read and written as a single SsoAdminSmtpConfig object.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminSmtpConfig> GetSmtpConfigurationAsync(ManagedObjectReference _this);

        [OperationContract(ReplyAction="*")]
        Task UpdateSmtpConfigurationAsync(ManagedObjectReference _this, SsoAdminSmtpConfig config);

        /// <summary>
        /// Sends one SsoAdminMailContent object after _this and returns no value.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task SendMailAsync(ManagedObjectReference _this, SsoAdminMailContent content);

        /// <summary>
        /// Sends only _this and reads an SsoAdminSsoHealthStats.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminSsoHealthStats> GetSsoStatisticsAsync(ManagedObjectReference _this);

        /// <summary>
        /// Reads the join state as SsoAdminActiveDirectoryJoinInfo; JoinActiveDirectoryAsync and
        /// LeaveActiveDirectoryAsync come right after it.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SsoAdminActiveDirectoryJoinInfo> IdS_getActiveDirectoryJoinStatusAsync(ManagedObjectReference _this);

        /// <summary>
        /// Sends four strings in this order: username, password, domain, orgUnit.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task JoinActiveDirectoryAsync(ManagedObjectReference _this, string username, string password, string domain, string orgUnit);

        /// <summary>
        /// Sends only username and password after _this.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task LeaveActiveDirectoryAsync(ManagedObjectReference _this, string username, string password);

        /// <summary>
        /// Sends two principal ids, the user first and then the group, and gets back a bool.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<bool> IsMemberOfGroupAsync(ManagedObjectReference _this, SsoPrincipalId userId, SsoPrincipalId groupId);

        [OperationContract(ReplyAction="*")]
        Task<SsoGroupcheckServiceContent> SsoGroupcheckServiceInstanceAsync(ManagedObjectReference _this);

        /// <summary>
        /// From here on each operation takes one MessageContract request class instead of separate
        /// parameters. The request class's WrapperName and Order-numbered body members define what
        /// is sent, and the response class's members define what is read back.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<GetAllCertificatesResponse> GetAllCertificatesAsync(GetAllCertificatesRequest request);

        /// <summary>
        /// The getDCOnly bool in GetComputersRequest is a value type, so it is sent as false when
        /// left unset.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<GetComputersResponse> GetComputersAsync(GetComputersRequest request);

        [OperationContract(ReplyAction="*")]
        Task<GetKnownCertificateChainsResponse> GetKnownCertificateChainsAsync(GetKnownCertificateChainsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<GetTrustedCertificatesResponse> GetTrustedCertificatesAsync(GetTrustedCertificatesRequest request);

        [OperationContract(ReplyAction="*")]
        Task<GetIssuersCertificatesResponse> GetIssuersCertificatesAsync(GetIssuersCertificatesRequest request);

        /// <summary>
        /// EnumerateExternalIDPEntityIDsRequest holds only _this, so its body is the wrapper with
        /// the reference inside.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<EnumerateExternalIDPEntityIDsResponse> EnumerateExternalIDPEntityIDsAsync(EnumerateExternalIDPEntityIDsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<GetExternalIdpTrustedCertificateChainsResponse> GetExternalIdpTrustedCertificateChainsAsync(GetExternalIdpTrustedCertificateChainsRequest request);

        /// <summary>
        /// Both configuration-package requests carry only _this.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<RetrieveHaBackupConfigurationPackageResponse> RetrieveHaBackupConfigurationPackageAsync(RetrieveHaBackupConfigurationPackageRequest request);

        [OperationContract(ReplyAction="*")]
        Task<RetrieveReplicaConfigurationPackageResponse> RetrieveReplicaConfigurationPackageAsync(RetrieveReplicaConfigurationPackageRequest request);

        /// <summary>
        /// The ProbeConnectivity and IdS_probeConnectivity requests share field names and order but
        /// use different credentials types.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<ProbeConnectivityResponse> ProbeConnectivityAsync(ProbeConnectivityRequest request);

        [OperationContract(ReplyAction="*")]
        Task<GetUpnSuffixesResponse> GetUpnSuffixesAsync(GetUpnSuffixesRequest request);

        /// <summary>
        /// SetDefaultDomains and IdS_setDefaultDomains both send a string array named domainNames.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<SetDefaultDomainsResponse> SetDefaultDomainsAsync(SetDefaultDomainsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<GetDefaultDomainsResponse> GetDefaultDomainsAsync(GetDefaultDomainsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<IdS_setDefaultDomainsResponse> IdS_setDefaultDomainsAsync(IdS_setDefaultDomainsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<IdS_getDefaultDomainsResponse> IdS_getDefaultDomainsAsync(IdS_getDefaultDomainsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<IdS_probeConnectivityResponse> IdS_probeConnectivityAsync(IdS_probeConnectivityRequest request);

        /// <summary>
        /// FindPersonUsersResponse declares a returnval array, so the users in the reply are bound
        /// to it.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<FindPersonUsersResponse> FindPersonUsersAsync(FindPersonUsersRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindPersonUsersByNameResponse> FindPersonUsersByNameAsync(FindPersonUsersByNameRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindSolutionUsersResponse> FindSolutionUsersAsync(FindSolutionUsersRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindUsersResponse> FindUsersAsync(FindUsersRequest request);

        /// <summary>
        /// FindGroupsResponse likewise binds the returned groups to its returnval array.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<FindGroupsResponse> FindGroupsAsync(FindGroupsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindGroupsByNameResponse> FindGroupsByNameAsync(FindGroupsByNameRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindUsersInGroupResponse> FindUsersInGroupAsync(FindUsersInGroupRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindPersonUsersByNameInGroupResponse> FindPersonUsersByNameInGroupAsync(FindPersonUsersByNameInGroupRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindPersonUsersInGroupResponse> FindPersonUsersInGroupAsync(FindPersonUsersInGroupRequest request);

        /// <summary>
        /// FindSolutionUsersInGroupRequest names the group by a groupName string, while the other
        /// in-group requests carry an SsoPrincipalId groupId.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<FindSolutionUsersInGroupResponse> FindSolutionUsersInGroupAsync(FindSolutionUsersInGroupRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindGroupsInGroupResponse> FindGroupsInGroupAsync(FindGroupsInGroupRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindGroupsByNameInGroupResponse> FindGroupsByNameInGroupAsync(FindGroupsByNameInGroupRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindDirectParentGroupsResponse> FindDirectParentGroupsAsync(FindDirectParentGroupsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindNestedParentGroupsResponse> FindNestedParentGroupsAsync(FindNestedParentGroupsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindLockedUsersResponse> FindLockedUsersAsync(FindLockedUsersRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindDisabledPersonUsersResponse> FindDisabledPersonUsersAsync(FindDisabledPersonUsersRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindDisabledSolutionUsersResponse> FindDisabledSolutionUsersAsync(FindDisabledSolutionUsersRequest request);

        [OperationContract(ReplyAction="*")]
        Task<GetImplicitGroupNamesResponse> GetImplicitGroupNamesAsync(GetImplicitGroupNamesRequest request);

        /// <summary>
        /// The batch membership changes send an array of principal ids together with the target
        /// groupName.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<RemovePrincipalsFromLocalGroupResponse> RemovePrincipalsFromLocalGroupAsync(RemovePrincipalsFromLocalGroupRequest request);

        [OperationContract(ReplyAction="*")]
        Task<AddUsersToLocalGroupResponse> AddUsersToLocalGroupAsync(AddUsersToLocalGroupRequest request);

        [OperationContract(ReplyAction="*")]
        Task<AddGroupsToLocalGroupResponse> AddGroupsToLocalGroupAsync(AddGroupsToLocalGroupRequest request);

        /// <summary>
        /// ExportFullStateRequest sends only _this. ImportFullStateRequest sends the state as a
        /// byte array.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<ExportFullStateResponse> ExportFullStateAsync(ExportFullStateRequest request);

        [OperationContract(ReplyAction="*")]
        Task<ImportFullStateResponse> ImportFullStateAsync(ImportFullStateRequest request);

        /// <summary>
        /// FindParentGroupsRequest adds a groupList array after userId, while
        /// FindAllParentGroupsRequest sends userId alone.
        /// </summary>
        [OperationContract(ReplyAction="*")]
        Task<FindParentGroupsResponse> FindParentGroupsAsync(FindParentGroupsRequest request);

        [OperationContract(ReplyAction="*")]
        Task<FindAllParentGroupsResponse> FindAllParentGroupsAsync(FindAllParentGroupsRequest request);
    }

    /// <summary>
    /// The body members sit inside an AddGroupsToLocalGroup wrapper in Order: _this, then groupIds,
    /// then groupName. Changing an Order value reorders the XML.
    /// </summary>
    [MessageContract(WrapperName="AddGroupsToLocalGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class AddGroupsToLocalGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// Each array item is an SsoPrincipalId with name and domain children.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId[] groupIds;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string groupName;
    }

    [MessageContract(WrapperName="AddUsersToLocalGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class AddUsersToLocalGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId[] userIds;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string groupName;
    }

    /// <summary>
    /// Holds only _this, so the request is the wrapper with the reference inside.
    /// </summary>
    [MessageContract(WrapperName="EnumerateExternalIDPEntityIDs", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class EnumerateExternalIDPEntityIDsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="ExportFullState", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class ExportFullStateRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="FindAllParentGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindAllParentGroupsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId userId;
    }

    [MessageContract(WrapperName="FindDirectParentGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindDirectParentGroupsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// This request names its id principalId, while the nested and all-parent variants use
        /// userId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId principalId;
    }

    [MessageContract(WrapperName="FindDisabledPersonUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindDisabledPersonUsersRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string searchString;
        /// <summary>
        /// limit is an int, so it is sent even when left unset, as 0.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    [MessageContract(WrapperName="FindDisabledSolutionUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindDisabledSolutionUsersRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// Unlike FindDisabledPersonUsersRequest, this request carries no limit.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string searchString;
    }

    [MessageContract(WrapperName="FindGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    /// <summary>
    /// Has the same fields as FindGroupsRequest; only WrapperName differs, and that is what selects
    /// the operation.
    /// </summary>
    [MessageContract(WrapperName="FindGroupsByName", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsByNameRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    [MessageContract(WrapperName="FindGroupsByNameInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsByNameInGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId groupId;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string searchString;
        /// <summary>
        /// groupId, searchString and limit follow _this at Order 1 to 3.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public int limit;
    }

    [MessageContract(WrapperName="FindGroupsInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsInGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId groupId;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string searchString;
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public int limit;
    }

    [MessageContract(WrapperName="FindLockedUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindLockedUsersRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string searchString;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    [MessageContract(WrapperName="FindNestedParentGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindNestedParentGroupsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId userId;
    }

    [MessageContract(WrapperName="FindParentGroups", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindParentGroupsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId userId;
        /// <summary>
        /// groupList is an SsoPrincipalId array sent after userId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public SsoPrincipalId[] groupList;
    }

    [MessageContract(WrapperName="FindPersonUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    [MessageContract(WrapperName="FindPersonUsersByName", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersByNameRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    [MessageContract(WrapperName="FindPersonUsersByNameInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersByNameInGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId groupId;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string searchString;
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public int limit;
    }

    [MessageContract(WrapperName="FindPersonUsersInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersInGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId groupId;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string searchString;
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public int limit;
    }

    [MessageContract(WrapperName="FindSolutionUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindSolutionUsersRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string searchString;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    [MessageContract(WrapperName="FindSolutionUsersInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindSolutionUsersInGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The group is named by a string here, not by an SsoPrincipalId.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string groupName;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string searchString;
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public int limit;
    }

    [MessageContract(WrapperName="FindUsers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindUsersRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoAdminPrincipalDiscoveryServiceSearchCriteria criteria;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public int limit;
    }

    [MessageContract(WrapperName="FindUsersInGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindUsersInGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId groupId;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string searchString;
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public int limit;
    }

    [MessageContract(WrapperName="GetAllCertificates", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetAllCertificatesRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="GetComputers", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetComputersRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// getDCOnly is a bool value type, so it always goes out, as false unless it is set.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public bool getDCOnly;
    }

    [MessageContract(WrapperName="GetDefaultDomains", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetDefaultDomainsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="GetExternalIdpTrustedCertificateChains", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetExternalIdpTrustedCertificateChainsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="GetImplicitGroupNames", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetImplicitGroupNamesRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="GetIssuersCertificates", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetIssuersCertificatesRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="GetKnownCertificateChains", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetKnownCertificateChainsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="GetTrustedCertificates", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetTrustedCertificatesRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="GetUpnSuffixes", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetUpnSuffixesRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string domainName;
    }

    [MessageContract(WrapperName="IdS_getDefaultDomains", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class IdS_getDefaultDomainsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="IdS_probeConnectivity", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class IdS_probeConnectivityRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// serviceUri, authenticationType, the credentials and certificates follow _this at Order 1
        /// to 4.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string serviceUri;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string authenticationType;
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public SsoAdminIdentitySourceManagementServiceAuthenticationCredentials authnCredentials;
        /// <summary>
        /// certificates is a string array sent last in the body.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=4)] public string[] certificates;
    }

    [MessageContract(WrapperName="IdS_setDefaultDomains", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class IdS_setDefaultDomainsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string[] domainNames;
    }

    [MessageContract(WrapperName="ImportFullState", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class ImportFullStateRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// XmlSerializer writes a byte array as base64 text, so fullState travels as a single
        /// base64 element.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public byte[] fullState;
    }

    [MessageContract(WrapperName="ProbeConnectivity", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class ProbeConnectivityRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string serviceUri;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string authenticationType;
        /// <summary>
        /// Uses the DomainManagementService credentials type, while IdS_probeConnectivityRequest
        /// uses the IdentitySourceManagementService one.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=3)] public SsoAdminDomainManagementServiceAuthenticationCredentails authnCredentials;
        [MessageBodyMember(Namespace="urn:sso", Order=4)] public string[] certificates;
    }

    [MessageContract(WrapperName="RemovePrincipalsFromLocalGroup", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class RemovePrincipalsFromLocalGroupRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        /// <summary>
        /// The field is spelled principalsIds, and that spelling is the element name sent.
        /// </summary>
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public SsoPrincipalId[] principalsIds;
        [MessageBodyMember(Namespace="urn:sso", Order=2)] public string groupName;
    }

    [MessageContract(WrapperName="RetrieveHaBackupConfigurationPackage", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class RetrieveHaBackupConfigurationPackageRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="RetrieveReplicaConfigurationPackage", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class RetrieveReplicaConfigurationPackageRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
    }

    [MessageContract(WrapperName="SetDefaultDomains", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class SetDefaultDomainsRequest {
        [MessageBodyMember(Namespace="urn:sso", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:sso", Order=1)] public string[] domainNames;
    }

    /// <summary>
    /// Each response wrapper is named after its operation plus Response. This one declares no body
    /// members, so a successful reply only completes the Task.
    /// </summary>
    [MessageContract(WrapperName="AddGroupsToLocalGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class AddGroupsToLocalGroupResponse { }

    [MessageContract(WrapperName="AddUsersToLocalGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class AddUsersToLocalGroupResponse { }

    [MessageContract(WrapperName="EnumerateExternalIDPEntityIDsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class EnumerateExternalIDPEntityIDsResponse { }

    [MessageContract(WrapperName="ExportFullStateResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class ExportFullStateResponse { }

    [MessageContract(WrapperName="FindAllParentGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindAllParentGroupsResponse { }

    [MessageContract(WrapperName="FindDirectParentGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindDirectParentGroupsResponse { }

    [MessageContract(WrapperName="FindDisabledPersonUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindDisabledPersonUsersResponse { }

    [MessageContract(WrapperName="FindDisabledSolutionUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindDisabledSolutionUsersResponse { }

    [MessageContract(WrapperName="FindGroupsByNameInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsByNameInGroupResponse { }

    [MessageContract(WrapperName="FindGroupsByNameResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsByNameResponse { }

    [MessageContract(WrapperName="FindGroupsInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsInGroupResponse { }

    [MessageContract(WrapperName="FindGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindGroupsResponse {
        /// <summary>
        /// XmlElement("returnval") makes each group a repeated returnval element directly inside
        /// the wrapper. A reply with three returnval elements gives an array of three.
        /// </summary>
        [System.Xml.Serialization.XmlElement("returnval")] [MessageBodyMember(Namespace="urn:sso", Order=0)] public SsoAdminGroup[] returnval;
    }

    [MessageContract(WrapperName="FindLockedUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindLockedUsersResponse { }

    [MessageContract(WrapperName="FindNestedParentGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindNestedParentGroupsResponse { }

    [MessageContract(WrapperName="FindParentGroupsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindParentGroupsResponse { }

    [MessageContract(WrapperName="FindPersonUsersByNameInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersByNameInGroupResponse { }

    [MessageContract(WrapperName="FindPersonUsersByNameResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersByNameResponse { }

    [MessageContract(WrapperName="FindPersonUsersInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersInGroupResponse { }

    [MessageContract(WrapperName="FindPersonUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindPersonUsersResponse {
        /// <summary>
        /// Uses the same flat binding: each returnval element in the FindPersonUsersResponse
        /// wrapper becomes one SsoAdminPersonUser, with id and details read from its children.
        /// </summary>
        [System.Xml.Serialization.XmlElement("returnval")] [MessageBodyMember(Namespace="urn:sso", Order=0)] public SsoAdminPersonUser[] returnval;
    }

    [MessageContract(WrapperName="FindSolutionUsersInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindSolutionUsersInGroupResponse { }

    [MessageContract(WrapperName="FindSolutionUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindSolutionUsersResponse { }

    [MessageContract(WrapperName="FindUsersInGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindUsersInGroupResponse { }

    [MessageContract(WrapperName="FindUsersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class FindUsersResponse { }

    [MessageContract(WrapperName="GetAllCertificatesResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetAllCertificatesResponse { }

    [MessageContract(WrapperName="GetComputersResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetComputersResponse { }

    [MessageContract(WrapperName="GetDefaultDomainsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetDefaultDomainsResponse { }

    [MessageContract(WrapperName="GetExternalIdpTrustedCertificateChainsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetExternalIdpTrustedCertificateChainsResponse { }

    [MessageContract(WrapperName="GetImplicitGroupNamesResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetImplicitGroupNamesResponse { }

    [MessageContract(WrapperName="GetIssuersCertificatesResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetIssuersCertificatesResponse { }

    [MessageContract(WrapperName="GetKnownCertificateChainsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetKnownCertificateChainsResponse { }

    [MessageContract(WrapperName="GetTrustedCertificatesResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetTrustedCertificatesResponse { }

    [MessageContract(WrapperName="GetUpnSuffixesResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class GetUpnSuffixesResponse { }

    [MessageContract(WrapperName="IdS_getDefaultDomainsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class IdS_getDefaultDomainsResponse { }

    [MessageContract(WrapperName="IdS_probeConnectivityResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class IdS_probeConnectivityResponse { }

    [MessageContract(WrapperName="IdS_setDefaultDomainsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class IdS_setDefaultDomainsResponse { }

    [MessageContract(WrapperName="ImportFullStateResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class ImportFullStateResponse { }

    [MessageContract(WrapperName="ProbeConnectivityResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class ProbeConnectivityResponse { }

    [MessageContract(WrapperName="RemovePrincipalsFromLocalGroupResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class RemovePrincipalsFromLocalGroupResponse { }

    [MessageContract(WrapperName="RetrieveHaBackupConfigurationPackageResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class RetrieveHaBackupConfigurationPackageResponse { }

    [MessageContract(WrapperName="RetrieveReplicaConfigurationPackageResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class RetrieveReplicaConfigurationPackageResponse { }

    /// <summary>
    /// SetDefaultDomainsResponse, the last response type, also declares no members.
    /// </summary>
    [MessageContract(WrapperName="SetDefaultDomainsResponse", WrapperNamespace="urn:sso", IsWrapped=true)]
    public class SetDefaultDomainsResponse { }
}
