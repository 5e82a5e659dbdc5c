/*
 * Gives subclasses version conversion that returns the same instance cast to T, and
 * IsConvertableTo predicts whether that cast succeeds.
 */
namespace EvteTo.VimAutomation.ViCore.Util10
{
    public abstract class VersionedObjectImpl : Sdk.Interop.VersionedObjectInterop
    {
        public T ConvertToVersion<T>()
        {
            return (T) (object) this;
        }

        public bool IsConvertableTo(System.Type toType)
        {
            return toType.IsInstanceOfType(this);
        }
    }
}
