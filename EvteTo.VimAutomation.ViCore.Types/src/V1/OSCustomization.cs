/*
 * OSCustomizationSpec extends VIObject and V1.ExtensionData, and OSCustomizationNicMapping extends
 * only V1.ExtensionData; the five enums declare no values.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization
{
   public enum LicenseMode
   {
   }

   public enum NamingScheme
   {
   }

   public enum OSCustomizationIPMode
   {
   }

   public interface OSCustomizationNicMapping : V1.ExtensionData
   {
   }

   public interface OSCustomizationSpec : VIObject, V1.ExtensionData
   {
   }

   public enum OSCustomizationSpecType
   {
   }

   public enum OSType
   {
   }
}
