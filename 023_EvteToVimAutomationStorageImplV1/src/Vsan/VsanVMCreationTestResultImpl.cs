/*
 * Result of a vSAN VM creation proactive test. The shared result fields go to
 * VsanProactiveTestResultImpl, and this class adds the per-host results array as given.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  internal class VsanVMCreationTestResultImpl : VsanProactiveTestResultImpl,
    Interop.V1.Vsan.VsanVMCreationTestResultInterop,
    Types.V1.Vsan.VsanVMCreationTestResult
  {
    private readonly Types.V1.Vsan.VsanHostVMCreationTestResult[] _hostResult;

    public VsanVMCreationTestResultImpl(Cluster cluster,
      String causeOfFailure, String description, String status, DateTime timeOfTest,
      Types.V1.Vsan.VsanHostVMCreationTestResult[] hostResults)
      : base(cluster, causeOfFailure, description, status, timeOfTest)
    {
      _hostResult = hostResults;
    }

    /// <summary>
    /// The new modifier hides any inherited HostResult, so a base-typed reference does not reach
    /// this typed array.
    /// </summary>
    public new Types.V1.Vsan.VsanHostVMCreationTestResult[] HostResult
    {
      get { return _hostResult; }
    }
  }
}
