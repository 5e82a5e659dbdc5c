/*
 * Two separate yes/no queries report VAIO filter encryption capability and whether it is
 * supported.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Security
{
    public interface EncryptionCapabilityInterop : VIObjectCoreInterop
    {
        #region Public methods

        bool IsVAIOFilterEncryptionCapable();

        bool IsVAIOFilterEncryptionSupported();

        #endregion
    }
}
