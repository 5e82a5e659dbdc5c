using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
    /// <summary>
    /// Base delegate definition for executing module methods
    /// </summary>
    /// <param name="targetObject">The object, on which the method is executed. Cannot be null.</param>
    /// <param name="methodInfo">The <see cref="MethodInfo" /> instance for the method to be executed.</param>
    /// <param name="arguments">Arguments passed to the method.</param>
    public delegate object InvokeMethodDelegate(object targetObject, MethodInfo methodInfo,
        params object[] arguments);
}
