using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using evteto.vapi;
using evteto.vapi.bindings;
using evteto.vapi.bindings.type;
using evteto.vapi.data;
using evteto.vapi.inner.protocol.common.json;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Interop.V1.Certificate;
using EvteTo.VimAutomation.Common.Util10;
using Metamodel = evteto.vapi.metadata.metamodel;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   public class WebMetadataSource : MetadataSource
   {
      private readonly string _url;
      private readonly Func<HttpClient> _httpClientCallback;

      /// <summary>
      /// Indicates whether to load the metadata for standard Vapi types.
      /// </summary>
      private readonly bool _loadVapiStdTypes;

      /// <see cref="WebMetadataSource(string,System.Func{System.Net.Http.HttpClient},bool)"/>
      public WebMetadataSource(string url,
                               IServerCertificateValidationHandler validationHandler,
                               bool loadVapiStdTypes = true)
      {
         if (url == null)
         {
            throw new ArgumentNullException("url");
         }

         if (validationHandler == null)
         {
            throw new ArgumentNullException("validationHandler");
         }

         // Relative URLs are accepted here, and whether they resolve depends on the HttpClient's
         // base address.
         if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
         {
            throw new UriFormatException(url);
         }

         _url = url;
         // A new HttpClient is created for every metadata load.
         _httpClientCallback = () => HttpClientUtil.CreateHttpClient(validationHandler, null);
         _loadVapiStdTypes = loadVapiStdTypes;
      }

      /// <summary>
      /// Initializes WebMetadataSource
      /// </summary>
      /// <param name="url">Metadata file url</param>
      /// <param name="httpClientFactory">HTTP client factory</param>
      /// <param name="loadVapiStdTypes">Flag indicating if we should load the VAPI std types; Default is true.</param>
      public WebMetadataSource(string url,
                               Func<HttpClient> httpClientFactory,
                               bool loadVapiStdTypes = true)
      {
         // Unlike the other constructor, this one does not check the factory for null; a null
         // factory fails only on the first enumeration.
         if (url == null)
         {
            throw new ArgumentNullException("url");
         }

         if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
         {
            throw new UriFormatException(url);
         }

         _url = url;
         _httpClientCallback = httpClientFactory;
         _loadVapiStdTypes = loadVapiStdTypes;
      }

      /// <summary>
      /// Gets Metadata Info from web request made to _url with JSON response.
      /// </summary>
      /// <returns>Collection of <see cref="Metamodel.ComponentInfo"/> objects</returns>
      public IEnumerator<Metamodel.ComponentInfo> GetEnumerator()
      {
         // Every enumeration downloads the metadata again.
         return GetComponentInfo(this.GetJsonBytesFromWebRequest(), this._loadVapiStdTypes).GetEnumerator();
      }

      /// <summary>
      /// Gets Metadata Info from web request made to _url with JSON response.
      /// </summary>
      /// <returns>Collection of <see cref="Metamodel.ComponentInfo"/> objects</returns>
      /// <param name="jsonBytes">Metadata source as json file's byte array.</param>
      /// <param name="loadVapiStdTypes">Flag to indicate wther to load the Vapi standard types.</param>
      internal static IList<Metamodel.ComponentInfo> GetComponentInfo(byte[] jsonBytes, bool loadVapiStdTypes = true)
      {
         // Create type converter for converting data value to native object
         ITypeConverter converter = new TypeConverter(true);
         var metadataListBindingType = BindingsUtil.ExtractBindingType(typeof(MetadataInfo));

         var metadataList = new List<MetadataInfo>();
         try
         {
            // Create a data value from json metadata
            IDataValue jsonData = DeserializeDataValue(jsonBytes);
            metadataList.Add(converter.ConvertToCSharp<MetadataInfo>(jsonData,
                                                                     metadataListBindingType));
         }
         catch (Exception ex)
         {
            throw new ApplicationException("An error occurred while trying to read the Api metadata.", ex);
         }


         // Convert the Api metadata to list of ComponentInfo
         var componentInfoList = new List<Metamodel.ComponentInfo>();
         foreach (var metadata in metadataList)
         {
            componentInfoList.AddRange(
               metadata.GetMetadata().Values.Select(delegate(ComponentInfo metadata) { return metadata.GetMetamodel(); })
               );
         }

         // Add the Vapi std metadata if it is config'd to load
         if (loadVapiStdTypes)
         {
            // The standard types come after the downloaded components.
            componentInfoList.AddRange(LocalJsonMetadataSource.VapiStdTypesMetadataSource);
         }

         return componentInfoList;
      }

      private byte[] GetJsonBytesFromWebRequest()
      {
         byte[] jsonBytes;
         try
         {
            var httpClient = _httpClientCallback();
            var task = httpClient.GetByteArrayAsync(_url);
            // Waits synchronously. Any network or factory error is rethrown as an
            // ApplicationException with the cause kept inside.
            jsonBytes = task.Result;
         }
         catch (Exception ex)
         {
            throw new ApplicationException(Resources.Resources.EvteTo_VimAutomation_Cis_Core_Util10_Service_WebMetadataSource_MetadataLoadingFailed, ex);
         }

         return jsonBytes;
      }

      /// <summary>
      /// Deserializes the Api metadata from the specified JSON file
      /// </summary>
      /// <param name="jsonBytes">The byte array of JSON metadata content.</param>
      /// <returns>The metadata for the interface as <see cref="IDataValue"/>.</returns>
      private static IDataValue DeserializeDataValue(byte[] jsonBytes)
      {
         JsonDirectDeserializer deserializer = new JsonDirectDeserializer();
         IDataValue dataValue = deserializer.Deserialize(jsonBytes);
         return dataValue;
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return this.GetEnumerator();
      }
   }
}
