/*
 * Acts as the entry object of an SRM connection: it logs sessions in and out, pairs and unpairs
 * sites, reads site, user and license details, and hands out the manager views the rest of the API
 * works through. RetrieveContent fetches a content record that holds references to the recovery,
 * protection, storage and other managers. The lazy properties turn each of those references into a
 * view bound to the same Client and cache both the content and each view in private fields after
 * first use. The other methods each send one request with This as the target. The versioned ones
 * first check Client.ApiVersion, while RetrieveContent, LoginLocale, SrmLoginSites and
 * LogoutLocale skip that check. Failures are rethrown as whatever Client.ProcessException returns
 * for the operation name given.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmServiceInstance : SrmManagedObject
    {
        /// <summary>
        /// Each of these fields starts null and is assigned only in its property getter below;
        /// nothing in this class resets them, so a value once set is returned for the life of this
        /// instance.
        /// </summary>
        private SrmServiceInstanceContent _content;
        private SrmRecovery _recovery;
        private SrmProtection _protection;
        private SrmStorage _storage;
        private SrmAutoprotectManager _autoprotectManager;
        private SrmIpSubnetMapper _ipSubnetMapper;
        private SrmVvolReplication _srmVvolReplication;
        private SrmInventoryMapping _srmInventoryMapping;
        private SrmPlaceholderDatastoreManager _srmPlaceholderDatastoreManager;

        /// <summary>
        /// Unlike the other views, there is no parameterless constructor here, so an instance
        /// always carries a reference and client from the start.
        /// </summary>
        public SrmServiceInstance(EvteTo.Vim.ManagedObjectReference reference, SrmClient client) : base(reference, client) { }

        public SrmServiceInstanceContent RetrieveContent()
        {
            try
            {
                // No MethodCallValidations check runs here, and the request goes through the
                // inherited SrmService property; calling this directly always sends a new request
                // and does not update the cache that Content keeps.
                var res = SrmService.RetrieveContent(new WsdlTypes.RetrieveContentRequest { RetrieveContent = new WsdlTypes.RetrieveContentRequestType { _this = This } });
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmServiceInstanceContent, SrmServiceInstanceContent>(res.RetrieveContentResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RetrieveContent");
            }
        }

        /// <summary>
        /// The locale defaults to null and is passed on unchanged; the ProcessException label is
        /// the server operation name SrmLoginLocale rather than this method's name.
        /// </summary>
        public void LoginLocale(string username, string password, string locale = null)
        {
            try
            {
                // Nothing is returned or stored; the login only takes effect through the server
                // call itself.
                SrmService.SrmLoginLocale(new SrmLoginLocaleRequest { SrmLoginLocale = new SrmLoginLocaleRequestType { _this = This, username = username, password = password, locale = locale } });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "SrmLoginLocale");
            }
        }

        /// <since version="4.0" />
        [SupportedSinceApiVersion("4.0")]
        public void SrmLoginByTokenLocale(string samlToken, string locale)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                Client.SrmService.SrmLoginByTokenLocale(new SrmLoginByTokenLocaleRequest { SrmLoginByTokenLocale = new SrmLoginByTokenLocaleRequestType { _this = This, samlToken = samlToken, locale = locale } });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "SrmLoginByTokenLocale");
            }
        }

        /// <summary>
        /// Sends local and remote-site credentials in one request; like LoginLocale, it has no
        /// version check, and the locale defaults to null.
        /// </summary>
        public void SrmLoginSites(string username, string password, string remoteUsername, string remotePassword, string locale = null)
        {
            try
            {
                SrmService.SrmLoginSites(new SrmLoginSitesRequest { SrmLoginSites = new SrmLoginSitesRequestType { _this = This, username = username, password = password, locale = locale, remotePassword = remotePassword, remoteUsername = remoteUsername } });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "SrmLoginSites");
            }
        }

        /// <since version="4.0" />
        [SupportedSinceApiVersion("4.0")]
        public void SrmLoginSitesByToken(string samlToken, string remoteSamlToken, string locale)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // This call goes through the inherited SrmService, while the other token login
                // above uses Client.SrmService; both follow the version check.
                SrmService.SrmLoginSitesByToken(new SrmLoginSitesByTokenRequest { SrmLoginSitesByToken = new SrmLoginSitesByTokenRequestType { _this = This, locale = locale, samlToken = samlToken, remoteSamlToken = remoteSamlToken } });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "SrmLoginSitesByToken");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmLicenseInfo GetLicenseInfo()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetLicenseInfo(new WsdlTypes.GetLicenseInfoRequest {GetLicenseInfo = new WsdlTypes.GetLicenseInfoRequestType {_this = This}});
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmLicenseInfo, SrmLicenseInfo>(res.GetLicenseInfoResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetLicenseInfo");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public List<SrmSiteHostThumbprintInfo> ProbeSsl(string host, int? port = null, string vcHost = null)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // A nullable port maps onto the WSDL pair port and portSpecified: with port null,
                // port is sent as 0 and portSpecified as false, so the field is marked absent;
                // with port 443, port is 443 and portSpecified is true, which keeps an explicit 0
                // distinct from no port.
                var res = Client.SrmService.ProbeSsl(new WsdlTypes.ProbeSslRequest {ProbeSsl = new WsdlTypes.ProbeSslRequestType {_this = This, host = host, port = port.GetValueOrDefault(), portSpecified = port.HasValue, vcHost = vcHost}});
                return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmSiteHostThumbprintInfo, SrmSiteHostThumbprintInfo>(res.ProbeSslResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "ProbeSsl");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmExtApiTask PairSrm_Task(SrmSiteConnectionSpec spec)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // The spec is converted by its own ToWsdl call, and the reply is a task reference
                // wrapped as an SrmExtApiTask view, so the caller gets a task object back, not the
                // pairing result.
                var res = Client.SrmService.PairSrm_Task(new WsdlTypes.PairSrm_TaskRequest {PairSrm_Task = new WsdlTypes.PairSrmRequestType {_this = This, spec = spec.ToWsdl()}});
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(res.PairSrm_TaskResponse.returnval, Client);
            }
            catch (Exception e)
            {
                // The label drops the _Task suffix, as do BreakPairing and ReconfigureConnection
                // below.
                throw Client.ProcessException(e, "PairSrm");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmExtApiTask BreakPairing_Task(SrmRemoteSite site)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // The remote site view is turned back into its WSDL form with Utils.Convert.ToWsdl
                // before it is sent.
                var res = Client.SrmService.BreakPairing_Task(new WsdlTypes.BreakPairing_TaskRequest {BreakPairing_Task = new WsdlTypes.BreakPairingRequestType {_this = This, site = Utils.Convert.ToWsdl(site)}});
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(res.BreakPairing_TaskResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "BreakPairing");
            }
        }

        /// <since version="11.0" />
        [SupportedSinceApiVersion("11.0")]
        public SrmExtApiTask ReconfigureConnection_Task(SrmRemoteSite site, SrmSiteConnectionSpec spec)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // Both the site and the new spec go through Utils.Convert.ToWsdl here, unlike
                // PairSrm_Task, which calls spec.ToWsdl directly.
                var res = Client.SrmService.ReconfigureConnection_Task(new WsdlTypes.ReconfigureConnection_TaskRequest {ReconfigureConnection_Task = new WsdlTypes.ReconfigureConnectionRequestType {_this = This, spec = Utils.Convert.ToWsdl(spec), site = Utils.Convert.ToWsdl(site)}});
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(res.ReconfigureConnection_TaskResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "ReconfigureConnection");
            }
        }

        /// <summary>
        /// Like the login calls without a version attribute, this skips MethodCallValidations; it
        /// does not clear any of the cached manager views.
        /// </summary>
        public void LogoutLocale()
        {
            try
            {
                SrmService.SrmLogoutLocale(new SrmLogoutLocaleRequest { SrmLogoutLocale = new SrmLogoutLocaleRequestType { _this = This } });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "SrmLogoutLocale");
            }
        }

        public SrmServiceInstanceContent Content
        {
            get
            {
                // On first read, RetrieveContent is called and its result is kept; if that call
                // throws, _content stays null and the next read tries again.
                if (_content == null)
                {
                    _content = RetrieveContent();
                }
                return _content;
            }
        }

        public SrmRecovery Recovery
        {
            get
            {
                if (_recovery == null)
                {
                    // Reading Content first means the first access to any manager property costs a
                    // RetrieveContent round trip when the content is not cached yet; later reads
                    // return this same view without contacting the server.
                    _recovery = new SrmRecovery(Content.Recovery, Client);
                }
                return _recovery;
            }
        }

        public SrmProtection Protection
        {
            get
            {
                if (_protection == null)
                {
                    // Same pattern as Recovery: the reference comes from the cached content, and
                    // the view shares this instance's Client.
                    _protection = new SrmProtection(Content.Protection, Client);
                }
                return _protection;
            }
        }

        public SrmStorage Storage
        {
            get
            {
                if (_storage == null)
                {
                    _storage = new SrmStorage(Content.Storage, Client);
                }
                return _storage;
            }
        }

        public SrmIpSubnetMapper IpSubnetMapper
        {
            get
            {
                if (_ipSubnetMapper == null)
                {
                    _ipSubnetMapper = new SrmIpSubnetMapper(Content.IpSubnetMapper, Client);
                }
                return _ipSubnetMapper;
            }
        }

        public SrmVvolReplication VvolReplication
        {
            get
            {
                // The backing field here is _srmVvolReplication, not a name matching the property,
                // as with InventoryMapping and PlaceholderDatastoreManager below.
                if (_srmVvolReplication == null)
                {
                    _srmVvolReplication = new SrmVvolReplication(Content.VvolReplication, Client);
                }
                return _srmVvolReplication;
            }
        }

        public SrmAutoprotectManager AutoprotectManager
        {
            get
            {
                if (_autoprotectManager == null)
                {
                    _autoprotectManager = new SrmAutoprotectManager(Content.AutoprotectManager, Client);
                }
                return _autoprotectManager;
            }
        }

        public SrmInventoryMapping InventoryMapping
        {
            get
            {
                if (_srmInventoryMapping == null)
                {
                    _srmInventoryMapping = new SrmInventoryMapping(Content.InventoryMapping, Client);
                }
                return _srmInventoryMapping;
            }
        }

        public SrmPlaceholderDatastoreManager PlaceholderDatastoreManager
        {
            get
            {
                if (_srmPlaceholderDatastoreManager == null)
                {
                    _srmPlaceholderDatastoreManager = new SrmPlaceholderDatastoreManager(Content.PlaceholderDatastoreManager, Client);
                }
                return _srmPlaceholderDatastoreManager;
            }
        }

        /// <since version="3.0" />
        [SupportedSinceApiVersion("3.0")]
        public SrmRemoteSite GetPairedSite()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetPairedSite(new WsdlTypes.GetPairedSiteRequest {GetPairedSite = new WsdlTypes.GetPairedSiteRequestType {_this = This}});
                // The remote site comes back as a data object converted into the SrmRemoteSite
                // view that BreakPairing_Task and ReconfigureConnection_Task take as input.
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmRemoteSite, SrmRemoteSite>(res.GetPairedSiteResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetPairedSite");
            }
        }

        /// <since version="4.0" />
        [SupportedSinceApiVersion("4.0")]
        public SrmSolutionUserInfo GetPairedSiteSolutionUserInfo()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetPairedSiteSolutionUserInfo(new WsdlTypes.GetPairedSiteSolutionUserInfoRequest {GetPairedSiteSolutionUserInfo = new WsdlTypes.GetPairedSiteSolutionUserInfoRequestType {_this = This}});
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmSolutionUserInfo, SrmSolutionUserInfo>(res.GetPairedSiteSolutionUserInfoResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetPairedSiteSolutionUserInfo");
            }
        }

        /// <since version="4.0" />
        [SupportedSinceApiVersion("4.0")]
        public SrmSolutionUserInfo GetSolutionUserInfo()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetSolutionUserInfo(new WsdlTypes.GetSolutionUserInfoRequest {GetSolutionUserInfo = new WsdlTypes.GetSolutionUserInfoRequestType {_this = This}});
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmSolutionUserInfo, SrmSolutionUserInfo>(res.GetSolutionUserInfoResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetSolutionUserInfo");
            }
        }

        /// <since version="3.0" />
        [SupportedSinceApiVersion("3.0")]
        public string GetSiteName()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetSiteName(new WsdlTypes.GetSiteNameRequest {GetSiteName = new WsdlTypes.GetSiteNameRequestType {_this = This}});
                // The site name is returned as the raw string under returnval, with no conversion
                // step.
                return res.GetSiteNameResponse.returnval;
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetSiteName");
            }
        }

        /// <since version="3.0" />
        [SupportedSinceApiVersion("3.0")]
        public void LoginRemoteSite(string remoteUsername, string remotePassword, string locale)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // The server operation is SrmLoginRemoteSite, but ProcessException is given the
                // label LoginRemoteSite, so error messages carry this method's name.
                Client.SrmService.SrmLoginRemoteSite(new WsdlTypes.SrmLoginRemoteSiteRequest {SrmLoginRemoteSite = new WsdlTypes.SrmLoginRemoteSiteRequestType {_this = This, locale = locale, remotePassword = remotePassword, remoteUsername = remoteUsername}});
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "LoginRemoteSite");
            }
        }

        /// <since version="4.0" />
        [SupportedSinceApiVersion("4.0")]
        public void LoginRemoteSiteByToken(string remoteSamlToken, string locale)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                // As with LoginRemoteSite, the label passed to ProcessException omits the Srm
                // prefix of the server operation.
                Client.SrmService.SrmLoginRemoteSiteByToken(new WsdlTypes.SrmLoginRemoteSiteByTokenRequest {SrmLoginRemoteSiteByToken = new WsdlTypes.SrmLoginRemoteSiteByTokenRequestType {_this = This, locale = locale, remoteSamlToken = remoteSamlToken}});
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "LoginRemoteSiteByToken");
            }
        }

        /// <since version="5.0" />
        [SupportedSinceApiVersion("5.0")]
        public SrmLocalSiteInfo GetLocalSiteInfo()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion);
                var res = Client.SrmService.GetLocalSiteInfo(new WsdlTypes.GetLocalSiteInfoRequest {GetLocalSiteInfo = new WsdlTypes.GetLocalSiteInfoRequestType {_this = This}});
                // Marked 5.0, this is the newest of the site-information calls in this class apart
                // from those marked 11.0.
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmLocalSiteInfo, SrmLocalSiteInfo>(res.GetLocalSiteInfoResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetLocalSiteInfo");
            }
        }
    }
}
