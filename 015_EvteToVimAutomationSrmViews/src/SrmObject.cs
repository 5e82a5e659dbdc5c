/*
 * Holds several view types that mirror SRM WSDL data objects. Each has a LoadFromWsdl that copies
 * fields in from the WSDL form, and five of them also have an internal ToWsdl that builds a fresh
 * WSDL object back from the view. Optional numeric and boolean values are held as nullables and
 * are mapped to and from the WSDL value plus its separate Specified flag. Nested objects are
 * converted recursively: a connection spec loads its thumbprints through InvokeServer and its
 * credentials through the SrmSiteCredentials constructor, then writes both back through their own
 * ToWsdl. Managed object references and faults go through the Convert helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views;
using EvteTo.VimAutomation.Srm.Views.Utils;
using System.Linq.Expressions;
using Convert = EvteTo.VimAutomation.Srm.Views.Utils.Convert;

namespace EvteTo.VimAutomation.Srm.Views
{
    /*
     * <summary>
     * This data type contains a SRM host's thumbprint.
     * </summary>
     */
    public class SrmSiteHostThumbprintInfo : SrmObject, MapsToWsdl<WsdlTypes.SrmSiteHostThumbprintInfo>
    {
        public SrmSiteHostThumbprintInfo()
        {
        }

        public SrmSiteHostThumbprintInfo(WsdlTypes.SrmSiteHostThumbprintInfo wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }

        public string Host
        {
            get;
          
set;
        }
        
        public string Thumbprint
        {
            get;
         
set;
        }
        

       

        /// <summary>
        /// Copies both strings. The client is not used, which is why the constructor above can pass
        /// null.
        /// </summary>
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmSiteHostThumbprintInfo wsdlObject,
                                 SrmClient client)
        {
            this.Host = wsdlObject.host;
            this.Thumbprint = wsdlObject.thumbprint;
        }

         /// <summary>
         /// Builds a new WSDL object on each call, so setting fields on the returned object does
         /// not change this view.
         /// </summary>
         internal WsdlTypes.SrmSiteHostThumbprintInfo ToWsdl()
        {
            return new WsdlTypes.SrmSiteHostThumbprintInfo()
            {
               host = this.Host,
               thumbprint = this.Thumbprint
            };
        }

    }
    
    /*
     * <summary>
     * This holds info needed to connect to another site.
     * </summary>
     */
    public class SrmSiteConnectionSpec : SrmObject, MapsToWsdl<WsdlTypes.SrmSiteConnectionSpec>
    {

        public SrmSiteConnectionSpec()
        {
        }

        public SrmSiteConnectionSpec(WsdlTypes.SrmSiteConnectionSpec wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }

        public string Host
        {
            get;
           
set;
        }

        /// <summary>
        /// Null means the port was not specified; LoadFromWsdl and ToWsdl translate this to and
        /// from portSpecified.
        /// </summary>
        public Int32? Port
        {
            get;
        
set;
        }

        public string VcHost
        {
            get;
          
set;
        }

        public SrmSiteHostThumbprintInfo[] Thumbprints
        {
            get;
           
set;
        }

        public SrmSiteCredentials Creds
        {
            get;
          
set;
        }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmSiteConnectionSpec wsdlObject,
                                 SrmClient client)
        {
            this.Host = wsdlObject.host;
            // If portSpecified is false, Port becomes null even when port holds a number, so an
            // unset port never reads as 0.
            this.Port = wsdlObject.portSpecified ? (Int32?)wsdlObject.port : null;
            this.VcHost = wsdlObject.vcHost;
            // Each WSDL thumbprint is converted to a view through InvokeServer. If the converter
            // returns null, the ?. keeps Thumbprints null instead of turning it into an empty
            // array.
            this.Thumbprints = InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmSiteHostThumbprintInfo, SrmSiteHostThumbprintInfo>(wsdlObject.thumbprints, client)?.ToArray();
            // Credentials are built through the constructor that loads from WSDL. A missing creds
            // element stays null rather than producing an empty credentials object.
            this.Creds = wsdlObject.creds == null ? null : new SrmSiteCredentials(wsdlObject.creds);
        }

        /// <summary>
        /// Nested thumbprints and credentials are converted by their own ToWsdl methods, and a null
        /// array or null credentials stays null in the output.
        /// </summary>
        internal WsdlTypes.SrmSiteConnectionSpec ToWsdl()
        {
            // For example, Port 443 gives portSpecified true and port 443. Port null gives
            // portSpecified false and port 0, where the false flag marks the 0 as absent.
            var siteConnectionSpec = new WsdlTypes.SrmSiteConnectionSpec()
            {
               host = this.Host,

               portSpecified = this.Port.HasValue,
               port = this.Port.GetValueOrDefault(),

               vcHost = this.VcHost,
               thumbprints = this.Thumbprints?.Select(thumb => thumb.ToWsdl()).ToArray(),
               creds = this.Creds?.ToWsdl()
            };

            return siteConnectionSpec;
        }

    }
   
    /*
     * <summary>
     * This is the credentials that we will use to login to another site.
     * </summary>
     */
    public class SrmSiteCredentials : SrmObject, MapsToWsdl<WsdlTypes.SrmSiteCredentials>
    {

        public SrmSiteCredentials()
        {
        }

        public SrmSiteCredentials(WsdlTypes.SrmSiteCredentials wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }

        public string User
        {
            get;
         
set;
        }
        
        public string Password
        {
            get;
            
set;
        }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmSiteCredentials wsdlObject,
                                 SrmClient client)
        {
            this.User = wsdlObject.user;
            this.Password = wsdlObject.password;
        }

         /// <summary>
         /// Returns a new WSDL object carrying the same user and password values as this view.
         /// </summary>
         internal WsdlTypes.SrmSiteCredentials ToWsdl()
        {
            var siteCreds = new WsdlTypes.SrmSiteCredentials()
            {
               user = this.User,
               password = this.Password
            };

            return siteCreds;
        }
    }
    
    /*
     * <summary>
     * This holds solution user information.
     * </summary>
     */
    public class SrmSolutionUserInfo : SrmObject, MapsToWsdl<WsdlTypes.SrmSolutionUserInfo>
    {
        public string SiteUuid
        {
            get;
            set;
        }
        
        public string UserName
        {
            get;
  
set;
        }

        /// <summary>
        /// The WSDL field username, all in lower case, maps to UserName. The client is not used.
        /// </summary>
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmSolutionUserInfo wsdlObject,
                                 SrmClient client)
        {
            this.SiteUuid = wsdlObject.siteUuid;
            this.UserName = wsdlObject.username;
        }

    }
    
    public class SrmRecoveryOptions : SrmObject, MapsToWsdl<WsdlTypes.SrmRecoveryOptions>
    {
        public bool? SyncData
        {
            get;
            
set;
        }
        
        public bool? IgnoreErrors
        {
            get;
            
set;
        }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryOptions wsdlObject,
                                 SrmClient client)
        {
            // Each nullable reads null when its Specified flag is false, so an option the server
            // left unset is told apart from an explicit false.
            this.SyncData = wsdlObject.syncDataSpecified ? (bool?) wsdlObject.syncData : null;
            this.IgnoreErrors = wsdlObject.ignoreErrorsSpecified ? (bool?) wsdlObject.ignoreErrors : null;
        }

        /// <summary>
        /// Reverses LoadFromWsdl. A null option is sent with its flag false and its value false,
        /// while a set option is sent with its flag true; for example, SyncData true gives
        /// syncDataSpecified true and syncData true.
        /// </summary>
        internal WsdlTypes.SrmRecoveryOptions ToWsdl()
        {
            var recoveryOptions = new WsdlTypes.SrmRecoveryOptions()
            {
               syncDataSpecified = this.SyncData.HasValue,
               syncData = this.SyncData.GetValueOrDefault(),

               ignoreErrorsSpecified = this.IgnoreErrors.HasValue,
               ignoreErrors = this.IgnoreErrors.GetValueOrDefault()
            };

            return recoveryOptions;
        }
    }

    /*
     * <summary>
     * A mapping from a prod network to a test network.
     * </summary>
     */
    public class SrmRecoveryTestNetworkMapping : SrmObject, MapsToWsdl<WsdlTypes.SrmRecoveryTestNetworkMapping>
    {
         
        public ManagedObjectReference Key
        {
            get;
            
set;
        }
        
        public ManagedObjectReference TestNetwork
        {
            get;
         
set;
        }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmRecoveryTestNetworkMapping wsdlObject,
                                 SrmClient client)
        {
            // Both references pass through Convert.ToView, and ToWsdl below uses Convert.ToWsdl
            // for the reverse direction.
            this.Key = Convert.ToView(wsdlObject.key);
            this.TestNetwork = Convert.ToView(wsdlObject.testNetwork);
        }

       internal WsdlTypes.SrmRecoveryTestNetworkMapping ToWsdl()
        {
            return new WsdlTypes.SrmRecoveryTestNetworkMapping()
            {
               key = Convert.ToWsdl(this.Key),
               testNetwork = Convert.ToWsdl(this.TestNetwork)
            };
       }
    }

    public class SrmDiscoverDevicesTaskDiscoverDevicesFailure : SrmObject, MapsToWsdl<WsdlTypes.SrmDiscoverDevicesTaskDiscoverDevicesFailure>
    {

        public string Name
        {
            get;
           
set;
        }

        public LocalizedMethodFault Fault
        {
            get;
         
set;
        }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmDiscoverDevicesTaskDiscoverDevicesFailure wsdlObject,
                                 SrmClient client)
        {
            this.Name = wsdlObject.name;
            // Pairs the Name with the fault converted through Convert.ToView, the same helper used
            // for the references in this file.
            this.Fault = Convert.ToView(wsdlObject.fault);
        }

    }

    /*
     * <summary>
     * Represents the information about the local SRM site.
     * </summary>
     */
    public class SrmLocalSiteInfo : SrmObject, MapsToWsdl<WsdlTypes.SrmLocalSiteInfo>
    {

        public string LkpUrl
        {
            get;
            
set;
        }
        
        public string SiteName
        {
            get;
           
set;
        }
        
        public string SiteUuid
        {
            get;
        
set;
        }
        
        public string VcUrl
        {
            get;
        
set;
        }

        /// <summary>
        /// Copies the four strings unchanged; no URL parsing or checking happens here.
        /// </summary>
        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.SrmLocalSiteInfo wsdlObject,
                                 SrmClient client)
        {
            this.LkpUrl = wsdlObject.lkpUrl;
            this.SiteName = wsdlObject.siteName;
            this.SiteUuid = wsdlObject.siteUuid;
            this.VcUrl = wsdlObject.vcUrl;
        }

    }

    /*
     * <summary>
     * Unique identifier of a disk
     * </summary>
     */
    public class VirtualDiskId : SrmObject, MapsToWsdl<WsdlTypes.VirtualDiskId>
    {
        /// <summary>
        /// Loads immediately with no client. LoadFromWsdl needs none, because it only copies the
        /// disk number and converts the VM reference.
        /// </summary>
        public VirtualDiskId(WsdlTypes.VirtualDiskId wsdlObject)
        {
            LoadFromWsdl(wsdlObject, null);
        }
       
        public int DiskId
        {
            get;
            
set;
        }
        
        public ManagedObjectReference Vm
        {
            get;
            
set;
        }

        public void LoadFromWsdl(EvteTo.VimAutomation.Srm.WsdlTypes.VirtualDiskId wsdlObject,
                                 SrmClient client)
        {
            this.DiskId = wsdlObject.diskId;
            this.Vm = Convert.ToView(wsdlObject.vm);
        }
    }
}
