using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    /// <summary>
    /// The interop faces of the SDK object types; each converts between versions.
    /// </summary>
    public interface VIObjectCoreInterop : VIObjectCore, VersionedObjectInterop
    {
    }

    public interface NamedObjectInterop : NamedObject, VersionedObjectInterop
    {
    }

    public interface VIObjectInterop : VIObjectCoreInterop, NamedObjectInterop, VIObject
    {
    }
}
