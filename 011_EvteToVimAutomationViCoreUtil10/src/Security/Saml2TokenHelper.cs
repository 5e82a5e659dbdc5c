namespace EvteTo.VimAutomation.ViCore.Util10.Security
{
   using System;
   using System.IO;
   using System.Xml;
   using System.Xml.XPath;

   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
   using Strings = EvteTo.VimAutomation.ViCore.Util10.Resources.Strings;

   /// <summary>
   /// Helper methods for SAML2 tokens conversion to XML elements, as well as for information retrieval from the tokens.
   /// </summary>
   public class Saml2TokenHelper
   {
      /// <summary>
      /// Retrieves from an assertion element the period in which the assertion is valid, as local date times.
      /// </summary>
      public static void GetSaml2AssertionValidPeriod(XmlElement assertion, out DateTime notOnOrAfterLocalDateTime, out DateTime notBeforeLocalDateTime)
      {
         const string SAML2_NAMESPACE_URI = "urn:oasis:names:tc:SAML:2.0:assertion";

         // The XPath below is relative to the given element, so the assertion must be the
         // Assertion element itself.
         XPathNavigator nav = assertion.CreateNavigator();
         var nsManager = new XmlNamespaceManager(nav.NameTable);
         // The prefix is bound locally so the lookup does not depend on the prefix the token
         // itself uses.
         nsManager.AddNamespace("saml2", SAML2_NAMESPACE_URI);

         XPathNavigator conditions = nav.SelectSingleNode("./saml2:Conditions", nsManager);
         if (conditions == null)
         {
            throw new VimException(
               errorId: "ViCore_Util10_Saml2TokenHelper_NoSaml2ConditionsElement",
               errorCategory: ErrorCategory.InternalError,
               message: Strings.ViCore_Util10_Saml2TokenHelper_NoSaml2ConditionsElement,
               severity: VimExceptionSeverity.Critical,
               targetObject: assertion);
         }

         // NotOnOrAfter is the exclusive end of validity. A missing or empty attribute is a hard
         // error, not an open-ended period.
         DateTime? notOnOrAfterLocaDateTime = GetLocalDateTimeFromAttribute(conditions.GetAttribute("NotOnOrAfter", string.Empty));
         if (notOnOrAfterLocaDateTime == null)
         {
            throw new VimException(
               errorId: "ViCore_Util10_Saml2TokenHelper_NotOnOrAfterAttributeReadError",
               errorCategory: ErrorCategory.InternalError,
               message: Strings.ViCore_Util10_Saml2TokenHelper_NotOnOrAfterAttributeReadError,
               severity: VimExceptionSeverity.Critical,
               targetObject: conditions);
         }

         notOnOrAfterLocalDateTime = notOnOrAfterLocaDateTime.GetValueOrDefault();
         // The start bound is just as mandatory. Both out values are assigned only after both
         // reads succeed, and otherwise the method throws.
         DateTime? notBeforeLocalDateTimeValue = GetLocalDateTimeFromAttribute(conditions.GetAttribute("NotBefore", string.Empty));
         if (notBeforeLocalDateTimeValue == null)
         {
            throw new VimException(
               errorId: "ViCore_Util10_Saml2TokenHelper_NotBeforeAttributeReadError",
               errorCategory: ErrorCategory.InternalError,
               message: Strings.ViCore_Util10_Saml2TokenHelper_NotBeforeAttributeReadError,
               severity: VimExceptionSeverity.Critical,
               targetObject: conditions);
         }
         notBeforeLocalDateTime = notBeforeLocalDateTimeValue.GetValueOrDefault();
      }

      /// <summary>
      /// Converts the string value of an attribute to a local date time.
      /// </summary>
      /// <param name="attributeValue">An attribute string value.</param>
      /// <returns>A null value if the attribute is null or empty; a date time value otherwise.</returns>
      private static DateTime? GetLocalDateTimeFromAttribute(string attributeValue)
      {
         // The value is parsed as UTC and then shifted to the local zone, so callers should
         // compare it with DateTime.Now, not UtcNow. A malformed value makes XmlConvert throw
         // rather than return null.
         return attributeValue == null || attributeValue.Length == 0
            ? null
            : new DateTime?(
                 XmlConvert.ToDateTime(attributeValue, XmlDateTimeSerializationMode.Utc).ToLocalTime());
      }

      /// <summary>
      /// Retrieves the account the SAML2 token belongs to.
      /// </summary>
      /// <param name="token">The token as an XML element.</param>
      /// <returns>The account the token was issued to.</returns>
      public static string GetUserFromSaml2Token(XmlElement token)
      {
         const string SAML2_NAMESPACE_URI = "urn:oasis:names:tc:SAML:2.0:assertion";

         XPathNavigator nav = token.CreateNavigator();
         var nsManager = new XmlNamespaceManager(nav.NameTable);
         nsManager.AddNamespace("saml2", SAML2_NAMESPACE_URI);

         // The path is relative to the given element, like the path in
         // GetSaml2AssertionValidPeriod, so the token element must be the assertion itself.
         XPathNavigator subjNameIdNav = nav.SelectSingleNode("./saml2:Subject/saml2:NameID", nsManager);
         if (subjNameIdNav == null)
         {
            throw new InvalidDataException("Name ID element not found in SAML2 assertion.");
         }

         return subjNameIdNav.Value;
      }
   }
}
