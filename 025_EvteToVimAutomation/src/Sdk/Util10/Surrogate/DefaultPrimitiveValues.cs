/*
 * Exposes one shared static string that is not readonly, so callers can reassign it.
 */
namespace EvteTo.VimAutomation.Sdk.Util10.Surrogate
{
    public static class DefaultPrimitiveValues
    {
        public static string String = "_DEFAULT_STRING_VALUE__nv9035*R(D#";
    }
}
