using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Alarm;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Alarm
{
    public interface AlarmActionInterop : VIObjectCoreInterop, AlarmAction
    {
        /// <summary>
        /// The AlarmVersion holds the version of the containing Alarm object.
        /// This value is used by the server to update this action only if
        /// the version is up to date otherwise an error will be returned and the 
        /// Alarm need to be refreshed. 
        /// This ensures that no other client updated the alarm while the action was modified locally. 
        /// </summary>
        ulong AlarmVersion { get; }
    }
}
