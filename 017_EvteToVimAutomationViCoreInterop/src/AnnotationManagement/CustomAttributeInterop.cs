/*
 * Extends CustomAttribute with an integer Key and combines the VIObjectCoreInterop and
 * NamedObjectInterop contracts.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.AnnotationManagement
{
    public interface CustomAttributeInterop : VIObjectCoreInterop, NamedObjectInterop, CustomAttribute
    {
        #region Public Properties

        int Key { get; }

        #endregion
    }
}
