/*
 * Converts an object to another version type and checks beforehand whether a type is reachable.
 */
namespace EvteTo.VimAutomation.Sdk.Interop
{
    public interface VersionedObjectInterop
    {
        T ConvertToVersion<T>();

        bool IsConvertableTo(System.Type type);
    }
}
