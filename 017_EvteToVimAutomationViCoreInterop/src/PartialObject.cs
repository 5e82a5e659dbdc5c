/*
 * Extends VIObjectInterop with one member that exposes a System.Type.
 */
using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    public interface PartialObject: VIObjectInterop
    {
        Type Type { get; }
    }
}
