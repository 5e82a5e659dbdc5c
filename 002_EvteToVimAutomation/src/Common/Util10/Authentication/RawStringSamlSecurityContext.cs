/*
 * Holds a SAML token that arrives as a raw XML string. The constructor parses it once and keeps
 * the root element, which GetSamlBearerToken returns on every call.
 */
using System;
using System.Xml;
using EvteTo.VimAutomation.Common.Types.V1.Authentication;


namespace EvteTo.VimAutomation.Common.Util10.Authentication
{
   public class RawStringSamlSecurityContext : SamlSecurityContext, IDisposable
   {
      #region Dispose, IDisposable members

      public void Dispose()
      { }

      #endregion
      
      #region Vars

      private XmlElement _rawXmlSamlToken;

      #endregion

      #region Constructors

      public RawStringSamlSecurityContext(string rawSamlToken)
      {
         var xDoc = new XmlDocument();
         // With no resolver, LoadXml does not fetch external entities or DTDs while parsing the
         // token.
         xDoc.XmlResolver = null;
         // Malformed XML throws here, so no instance is created.
         xDoc.LoadXml(rawSamlToken);
         _rawXmlSamlToken = xDoc.DocumentElement;
      }
      #endregion

      public XmlElement GetSamlBearerToken()
      {
         return _rawXmlSamlToken;
      }
   }


}
