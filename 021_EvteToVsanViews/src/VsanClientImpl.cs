/*
 * Connects to the vSAN web service that sits beside an existing vSphere connection and works out
 * which vSAN API versions that server speaks. Version detection runs once, lazily, from whichever
 * version property is read first. It fetches vsanServiceVersions.xml under the vSphere service
 * URL, and if that yields nothing it falls back to fixed lists chosen by the vSphere version. The
 * detected namespace then picks the generated port type for the lazily created channel, and the
 * version checks compare version strings by their rank in a static table. VimClient must be set
 * before any version property, channel or task wait is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml;
using EvteTo.Binding.Wcf;
using EvteTo.Vim;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Util10;

namespace EvteTo.Vsan.Views
{
   /// <summary>
   /// Provides access to vSAN API.
   /// </summary>
   public class VsanClientImpl: VsanClient
   {
      /// <summary>
      /// Initializes new instance of the VsanClientImpl class.
      /// </summary>
      public VsanClientImpl()
      {
      }

      #region Helper Methods
      /// <summary>
      /// Creates client channel.
      /// </summary>
      object VsanClient.VsanService
      {
         get
         {
            // The channel is built on the first read and the same object is returned after that.
            // Building it runs version detection and reads the session secret, URL and timeout
            // from VimClient.
            if (_vsanService == null)
            {
               _vsanService = CreateClientChannel();
            }
            return _vsanService;
         }
      }

      /// <summary>
      /// IsVsanNamespace
      /// </summary>
      public bool IsVsanNamespace
      {
         get
         {
            // Reading this property runs version detection if it has not completed yet.
            if (!_isSupportedVersionListInitialized)
            {
               InitializeSupportedVsanApiVersions();
            }
            return _isVsanNamespace;
         }
      }

      /// <summary>
      /// ApiVersion
      /// </summary>
      string VsanClient.ApiVersion
      {
         get
         {
            if (!_isSupportedVersionListInitialized)
            {
               InitializeSupportedVsanApiVersions();
            }
            return _currentApiVersion;
         }
      }

      /// <summary>
      /// Ranks the known version identifiers so they can be ordered, and only the rank numbers are
      /// compared: for example "6.6" (3) is below "7.0" (12). A string missing from this table
      /// makes every comparison involving it return false.
      /// </summary>
      private static Dictionary<string, int> _versionIdToVersionNumberMap = new Dictionary<string, int>()
      {
         { "6.2", 1 },
         { "6.5", 2 },
         { "6.6", 3},
         { "6.6.1", 4 },
         { "6.6.2", 5 },
         { "6.7.0", 6 },
         { "6.7", 7 },
         { "VMC M5", 8 },
         { "vSAN 6.7U1", 9 },
         { "6.8.7", 10 },
         { "vSAN 6.7U3", 11 },
         { "7.0", 12 },
         { "7.1", 13 },
         { "7.2", 14 },
         { "vSAN 7.0U1", 15 },
         { "vSAN 7.0U2", 16 },
         { "vSAN 7.0U3", 17 },
         { "8.0.0.1", 20 },
         { "8.0.0.2", 21 },
         { "8.0.0.3", 22 },
         { "8.0.0.4", 23 },
         { "9.0.0.0", 24 },
         { "9.1.0.0", 25 },
      };

      /// <summary>
      /// VimClient.
      /// </summary>
      public VimClient VimClient { get; set; }

      /// <summary>
      /// ServerCertificateValidationHandler.
      /// </summary>
      public IServerCertificateValidationHandler ServerCertificateValidationHandler { get; set; }

      /// <summary>
      /// WaitForTask.
      /// </summary>
      public Object WaitForTask(EvteTo.Vim.ManagedObjectReference taskReference)
      {
         // Delegates to the vSphere client, so task references returned by vSAN calls are awaited
         // on the vSphere connection.
         return this.VimClient.WaitForTask(taskReference);
      }

      private object CreateClientChannel()
      {
         // On a vCenter server the vSAN endpoint is at /vsanHealth, and on any other API type it
         // is at /vsan.
         string currentPath = this.VimClient.ServiceContent.About.ApiType == "VirtualCenter" ? "/vsanHealth" : "/vsan";
         // String.Replace changes every /sdk occurrence, so a service URL ending in /sdk becomes
         // one ending in the chosen vSAN path.
         string url = this.VimClient.ServiceUrl.Replace("/sdk", currentPath);
         Uri endpointUri = new Uri(url);

         // Item1 tells the factory whether to ignore certificate errors, and Item2 is the handler
         // it calls. Both are derived from the endpoint and the handler set on this client.
         var certificateValues = HttpClientUtil.GetWcfCertificateValidationSettings(endpointUri, this.ServerCertificateValidationHandler);
         var ignoreServerCertificateErrors = certificateValues.Item1;
         var certificateValidationHandler = certificateValues.Item2;

         // IsVsanApiVersion(6, 6) is true only when the detected current version is exactly "6.6".
         // Calling it here also runs version detection before the channel is built.
         var soapInterceptorBehavior = new SoapInterceptorBehavior(IsVsanApiVersion(6, 6));
         ClientFactory clientFactory = new ClientFactory()
         {
            Url = url,
            SessionSecret = this.VimClient.SessionSecret,
            Timeout = this.VimClient.ServiceTimeout,
            UserAgent = this.VimClient.UserAgent,
            CertificateValidationHandler = certificateValidationHandler,
            IgnoreServerCertificateErrors = ignoreServerCertificateErrors,
            EndpointBehaviors = new[] { soapInterceptorBehavior },
         };
         object vsanService = null;
         // The channel uses the VsanApi port type when the versions XML was parsed and the
         // VsanApi_650 port type otherwise.
         if (IsVsanNamespace)
         {
            vsanService = clientFactory.CreateChannel<VsanApi.VsanhealthPortType>();
         }
         else
         {
            vsanService = clientFactory.CreateChannel<VsanApi_650.VsanhealthPortType>();
         }
         return vsanService;
      }

      #endregion

      #region API

      /// <summary>
      /// List of supported API versions.
      /// </summary>
      protected List<string> SupportedApiVersions
      {
         get
         {
            if (!_isSupportedVersionListInitialized)
            {
               InitializeSupportedVsanApiVersions();
            }
            return _supportedApiVersions;
         }
      }

      /// <summary>
      /// Current vSAN API version.
      /// </summary>
      protected string CurrentApiVersion
      {
         get
         {
            if (!_isSupportedVersionListInitialized)
            {
               InitializeSupportedVsanApiVersions();
            }
            return _currentApiVersion;
         }
      }

      /// <summary>
      /// Read vsanServiceVersions.xml.
      /// </summary>
      private async Task<string> ReadVsanServiceVersionsXml()
      {
         // The XML is requested under the vSphere service URL itself, so a URL ending in /sdk
         // gives /sdk/vsanServiceVersions.xml.
         var url = this.VimClient.ServiceUrl + "/vsanServiceVersions.xml";
         try
         {
            using (var httpClient = HttpClientUtil.CreateHttpClient(this.ServerCertificateValidationHandler, null))
            using (HttpResponseMessage response = await httpClient.GetAsync(url))
            using (HttpContent content = response.Content)
            {
               // A non-success status is not thrown; it is returned as null so the caller can fall
               // back.
               if (!response.IsSuccessStatusCode)
               {
                  return null;
               }
               // ... Read the string.
               return await content.ReadAsStringAsync();
            }
         }
         catch(Exception)
         {
            // Any exception, including connection and certificate failures, becomes null and so
            // leads to the hard-coded fallback.
            return null;
         }
      }

      /// <summary>
      /// InitializeSupportedVsanApiVersions.
      /// </summary>
      private void InitializeSupportedVsanApiVersions()
      {
         // The list is replaced rather than appended to, so a repeated run does not duplicate
         // entries.
         _supportedApiVersions = new List<string>();

         // Handle older versions that don't have the XML file yet.
         // Assumption:
         // This file in 7.0 and above is expected to exist and provides the necessary information for supported versions and
         // current version. In 6.7 and below we use hardcoded values for the pre-7.0 versions.
         var xmlString = ReadVsanServiceVersionsXml().Result;
         // An error HTTP status yields null, so an error status or a null or empty body selects
         // the fallback.
         if (!String.IsNullOrEmpty(xmlString))
         {
            XmlDocument xml = new XmlDocument();
            // Assigning InnerXml parses the body. Malformed XML throws here, before the
            // initialized flag is set, so the next property read runs detection again.
            xml.InnerXml = xmlString;

            // Identify supported versions.
            var versionNodes = xml.SelectNodes("/namespaces/namespace/version");
            foreach (XmlNode node in versionNodes)
            {
               // When several version elements exist, each one overwrites the last, so the last
               // one in document order becomes the current version.
               _currentApiVersion = node.InnerText;
            }

            var priorVersionNodes = xml.SelectNodes("/namespaces/namespace/priorVersions/version");
            foreach (XmlNode node in priorVersionNodes)
            {
               _supportedApiVersions.Add(node.InnerText);
            }

            // The current version goes after the prior ones, so the list ends with the version the
            // server reports as current.
            _supportedApiVersions.Add(_currentApiVersion);
            _isVsanNamespace = true;
         }
         else
         {
            // Without the XML, "6.2" is always supported. A vSphere 6.7 or later server yields the
            // list 6.2, 6.5 with current 6.5, and an older one yields only 6.2.
            _supportedApiVersions.Add("6.2");
            // 6.7 adds VsanPhysicalDiskHealthSummary
            if (VimClient.IsVimVersionOrHigher(VimVersion.VIM_6_7_0))
            {
               _supportedApiVersions.Add("6.5");
               _currentApiVersion = "6.5";
            }
            else
            {
               _currentApiVersion = "6.2";
            }
            _isVsanNamespace = false;
         }
         // The flag is set last, so the version properties only skip detection once the list and
         // current version are both filled.
         _isSupportedVersionListInitialized = true;
      }

      /// <summary>
      /// Checks if the specified version is supported.
      /// </summary>
      public bool IsVsanApiVersionSupported(string version)
      {
         // This is an exact string match with no rank lookup, so "6.7.0" does not match "6.7".
         return this.SupportedApiVersions.Any(v => v == version);
      }

      /// <summary>
      /// Checks if the specified version is supported.
      /// </summary>
      public bool IsVsanApiVersionSupported(
         int majorVersion,
         int? minorVersion = null,
         int? revision = null,
         bool exactVersion = false)
      {
         // With the default non-exact check, (6, 5) gives "6.5" with rank 2. Against supported
         // versions 6.2 and 6.5, the 6.2 entry (rank 1) fails and the 6.5 entry (rank 2 >= 2)
         // returns true.
         string version = GetStringApiVersion(majorVersion, minorVersion, revision);
         foreach (var supportedVersion in this.SupportedApiVersions)
         {
            if (IsApiVersionSupportedCore(version, supportedVersion, exactVersion))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Checks current VC/ESX API version with the specified version.
      /// </summary>
      public bool IsVsanApiVersion(
         int majorVersion,
         int? minorVersion = null,
         int? revision = null)
      {
         string version = GetStringApiVersion(majorVersion, minorVersion, revision);
         // This compares only against the current version, and always exactly, so (6, 6) is false
         // when the current version is "6.6.1".
         return IsApiVersionSupportedCore(version, this.CurrentApiVersion, true);
      }

      private static bool IsApiVersionSupportedCore(
         string requestedApiVersion,
         string apiVersion,
         bool exactVersion)
      {
         int actualVersionNumber;
         // If either string is missing from the rank table, the result is false whatever
         // exactVersion is.
         if (!_versionIdToVersionNumberMap.TryGetValue(apiVersion, out actualVersionNumber))
         {
            return false;
         }

         int requstedVersionNumber;
         if (!_versionIdToVersionNumberMap.TryGetValue(requestedApiVersion, out requstedVersionNumber))
         {
            return false;
         }

         // Non-exact means the server's rank is at least the requested one. A request for "6.6"
         // (3) against "7.0" (12) passes here but fails an exact check.
         if (!exactVersion)
         {
            return actualVersionNumber >= requstedVersionNumber;
         }
         else
         {
            return actualVersionNumber == requstedVersionNumber;
         }
      }

      /// <summary>
      /// Builds "major[.minor[.revision]]". The revision is dropped when minor is null, so (7,
      /// null, 1) gives "7" and (6, 6, 1) gives "6.6.1".
      /// </summary>
      private static string GetStringApiVersion(int majorVersion, int? minorVersion, int? revision)
      {
         var version = new System.Text.StringBuilder(majorVersion.ToString());
         if (minorVersion != null)
         {
            version.Append(".").Append(minorVersion.Value);
            if (revision != null)
            {
               version.Append(".").Append(revision.Value);
            }
         }
         return version.ToString();
      }
      #endregion

      /// <summary>
      /// Filled by InitializeSupportedVsanApiVersions and read only through the version properties,
      /// which run it first.
      /// </summary>
      List<string> _supportedApiVersions;
      string _currentApiVersion;
      /// <summary>
      /// True only after the versions XML was parsed, and it selects the VsanApi namespace over
      /// VsanApi_650.
      /// </summary>
      bool _isVsanNamespace = false;
      bool _isSupportedVersionListInitialized = false;
      /// <summary>
      /// Holds the channel from CreateClientChannel, created on the first VsanService read.
      /// </summary>
      object _vsanService;
   }
}
