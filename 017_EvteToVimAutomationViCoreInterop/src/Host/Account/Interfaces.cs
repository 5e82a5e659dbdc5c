/*
 * Interop faces for host accounts; the group and user account faces each extend the shared host
 * account face.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host.Account
{
   public interface HostAccountInterop : V1.VIObjectInterop, Types.V1.Host.Account.HostAccount
   {
   }

   public interface HostGroupAccountInterop : HostAccountInterop, Types.V1.Host.Account.HostGroupAccount
   {
   }

   public interface HostUserAccountInterop : HostAccountInterop, Types.V1.Host.Account.HostUserAccount
   {
   }
}
