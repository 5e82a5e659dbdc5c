/*
 * A string with settable extra data that can also be converted between versions.
 */
namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    public interface StringWrapper : VersionedObjectInterop
    {
        string String { get; }

        object ExtendedInfo { get; set; }
    }
}
