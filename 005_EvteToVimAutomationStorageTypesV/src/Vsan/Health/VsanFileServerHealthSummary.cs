/*
 * Reports one file server's health: its IP and domain, a description, and separate network, Nfsd
 * and Rootfs health strings.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanFileServerHealthSummary
   {
      string Description { get; }
      string DomainName { get; }
      string FileServerIp { get; }
      string NetworkHealth { get; }
      string NfsdHealth { get; }
      string RootfsHealth { get; }
   }
}
