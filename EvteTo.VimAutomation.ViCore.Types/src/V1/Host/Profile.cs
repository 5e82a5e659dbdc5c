/*
 * VMHostProfile extends VIObject and V1.ExtensionData, and VMHostProfileIncompliance extends
 * V1.ExtensionData. The remaining interface and both enums declare no members.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host.Profile
{
   public interface VMHostProfile : VIObject, V1.ExtensionData
   {
   }

   public interface VMHostProfileIncompliance : V1.ExtensionData
   {
   }

   public interface VMHostProfileInstallationDevice
   {
   }

   public enum VMHostProfileInstallationType
   {
   }

   public enum VMHostProfilePasswordPolicy
   {
   }
}
