/*
 * Read-only shape of one backup part: name, description, id, optional flag and SizeMB.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Appliance.Backup
{
    public interface ApplianceBackupPart
    {
        string Name { get; }

        string Description { get; }

        string Id { get; } 

        bool IsOptional { get; }

        long SizeMB { get; }
    }
}
