namespace EvteTo.VimAutomation.Srm.WsdlTypes {
   using System;
   using System.Web.Services;
   using System.Web.Services.Protocols;
   using System.Xml.Serialization;
   using System.Net;

   public class SrmServiceBase : System.Web.Services.Protocols.SoapHttpClientProtocol {
      private const string LowestSupportedApiVersion = "2.0";
      private string _apiVersion;
      public SrmServiceBase() {
         // Defaults to the lowest supported version until a caller sets another.
         ApiVersion = LowestSupportedApiVersion;
      }

      public string ApiVersion {
         get {
            return _apiVersion;
         }
         set {
            _apiVersion = value;
         }
      }

      private WebRequest UpdateWebRequest(WebRequest request) {
         // We don't want to bother with generated codes to handle changing this, 
         // so we're doing it the ugly way with some good old String manipulation

         string originalSoapAction = request.Headers["SOAPAction"];

         // A missing or empty SOAPAction header leaves the request unchanged.
         if (!string.IsNullOrEmpty(originalSoapAction)) {
            // Find the version started by the first slash
            int foundIndex = originalSoapAction.IndexOf('/') + 1;

            // Replace the version ('5.0') with the new one.
            if (foundIndex > 0) {
               // Takes everything after the first slash except the last character, which is taken
               // to be the closing quote. For example, "urn:srm/5.0" yields 5.0, which becomes
               // ApiVersion. String.Replace swaps every occurrence of that text.
               request.Headers["SOAPAction"] = originalSoapAction.Replace(originalSoapAction.Substring(foundIndex, originalSoapAction.Length - foundIndex - 1), ApiVersion);
            }
         }
         return request;
      }

      /// <summary>
      /// The synchronous and asynchronous paths both rewrite the header before sending, so every
      /// call uses ApiVersion.
      /// </summary>
      protected override System.Net.WebResponse GetWebResponse(WebRequest request) {
         request = UpdateWebRequest(request);
         return base.GetWebResponse(request);
      }

      protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result) {
         request = UpdateWebRequest(request);
         return base.GetWebResponse(request, result);
      }
   }
}
