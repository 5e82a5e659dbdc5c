/*
 * HostAccount extends VIObject; the group and user variants extend HostAccount without adding
 * members.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host.Account
{
   public interface HostAccount : VIObject
   {
   }

   public interface HostGroupAccount : HostAccount
   {
   }

   public interface HostUserAccount : HostAccount
   {
   }
}
