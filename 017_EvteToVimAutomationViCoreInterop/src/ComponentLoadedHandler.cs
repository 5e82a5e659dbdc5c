/*
 * Delegate signature for callbacks that receive a loaded component as their only argument.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public delegate void ComponentLoadedHandler(ComponentInterop component);
}
