/*
 * Result of a vSAN storage performance proactive test. The cluster, failure cause, description,
 * status and test time go to VsanProactiveTestResultImpl, and this class adds the per-host results
 * array as given.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using System;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
  internal class VsanStoragePerformanceTestResultImpl : VsanProactiveTestResultImpl,
    Interop.V1.Vsan.VsanStoragePerformanceTestResultInterop,
    Types.V1.Vsan.VsanStoragePerformanceTestResult
  {
    private readonly Types.V1.Vsan.VsanHostStoragePerformanceTestResult[] _hostResult;

    public VsanStoragePerformanceTestResultImpl(Cluster cluster,
      String causeOfFailure, String description, String status, DateTime timeOfTest,
      Types.V1.Vsan.VsanHostStoragePerformanceTestResult[] hostResults)
      : base(cluster, causeOfFailure, description, status, timeOfTest)
    {
      _hostResult = hostResults;
    }

    /// <summary>
    /// The new modifier hides any inherited HostResult, so a base-typed reference does not reach
    /// this typed array.
    /// </summary>
    public new Types.V1.Vsan.VsanHostStoragePerformanceTestResult[] HostResult
    {
      get { return _hostResult; }
    }
  }
}
