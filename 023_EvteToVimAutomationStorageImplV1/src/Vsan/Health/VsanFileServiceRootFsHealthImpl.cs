/*
 * Stores a root file system health string, a description and a nullable created flag. The
 * constructor sets them once, and private-set properties return them for both the interop and the
 * public interface.
 */
using InteropFileServiceRootFsHealth = EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health.VsanFileServiceRootFsHealthInterop;
using PublicFileServiceRootFsHealth = EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health.VsanFileServiceRootFsHealth;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.Health
{
    public class VsanFileServiceRootFsHealthImpl :
        InteropFileServiceRootFsHealth,
        PublicFileServiceRootFsHealth
    {
        public VsanFileServiceRootFsHealthImpl(string health, string description, bool? created)
        {
            Health = health;
            Description = description;
            Created = created;
        }

        public string Health { get; private set; }

        public string Description { get; private set; }

        public bool? Created { get; private set; }
    }
}
