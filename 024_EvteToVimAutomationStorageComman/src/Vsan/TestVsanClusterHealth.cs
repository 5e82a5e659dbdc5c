using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Health;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">The Test-VsanClusterHealth cmdlet allows to run all tests from Health Check plugin.</para>
   /// <para type="description">
   /// The Test-VsanClusterHealth cmdlet allows to run all tests from Health Check plugin. This cmdlet returns an object with with the health status for each
   /// of the corresponding Health Tests. Tests can be from Online Health Check plugin or Offline Health Check plugin. These tests are performed on the vSAN
   /// cluster you specify.
   /// If Health Check values are not retrieved within the specified timeout PowerCLI will fall back to the legacy health tests.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS C:\> Test-VsanClusterHealth</code>
   /// <para>This command Runs vsan heatlh tests with default timeout of 30s. The output will contain the health status
   /// for each of the corresponding Health Tests. </para>
   /// </example>
   /// <example>
   /// <code>PS C:\> Test-VsanClusterHealth -VMCreateTimeoutSeconds 2 -UseCache</code>
   /// <para>This command will use the cached vSAN Health data within 2 seconds time. It will run the vsan health test with default timeout of 30 s if cache is stale. The output will
   /// contain the health status for each of the corresponding Health Tests.</para>
   /// </example>
   /// <example>
   /// <code>PS C:\> Test-VsanClusterHealth -VMCreateTimeoutSeconds 2 -TestResultFilter VsanClusterHealthResultFilter.Warning,VsanClusterHealthResultFilter.Error</code>
   /// <para>This command will create a VM If the HealthCheck plugin doesn't contain results within 2 seconds timeframe. Falls back on warning.error filter if performance status is unknown which means no data available.</para>
   /// </example>
   /// <example>
   /// <code>PS C:\> Test-VsanClusterHealth -VMCreateTimeoutSeconds 2 -Perspective VsanHealthPerspectiveType.OfflineHealthCheck</code>
   /// <para>This command will create a VM If the HealthCheck plugin doesn't contain results within 2 seconds timeframe. Falls back on OfflineHealthCheck Perspective if performance status is unknown which means no data available.</para>
   /// </example>
   [Cmdlet(VerbsDiagnostic.Test, "VsanClusterHealth", ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = DEFAULT_PARAMETER_SET)]
   [OutputType(typeof(VsanClusterHealthTestResult))]
   public class TestVsanClusterHealth : StorageCmdletBase
   {
      /// <summary>
      /// Stays null until the parameter is bound, so the service can tell "not given" apart from an
      /// explicit 0.
      /// </summary>
      private int? _vmCreateTimeout;

      /// <summary>
      /// <para type="description">The vSAN Cluster you want to test vSAN Health for</para>
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">If this switch is used health data up to 24 hours old will be used, if available. </para>
      /// </summary>
      [Parameter]
      public SwitchParameter UseCache { get; set; }

      /// <summary>
      /// <para type="description">The result will fall back after this timeout, it overrides Legacy Test-VsanVMCreation timeout value if set.</para>
      /// </summary>
      [Parameter]
      public int VMCreateTimeoutSeconds
      {
         get
         {
            // Reports 0 when unset, but DoWork passes the nullable field, so this getter's value
            // never reaches the service.
            return this._vmCreateTimeout.GetValueOrDefault();
         }
         set
         {
            // Any bound value, including 0, is recorded as present.
            this._vmCreateTimeout = new int?(value);
         }
      }

      /// <summary>
      /// <para type="description">VSAN cluster health filter. This filter controls which fall back on health status is used if vsan health status is not available due to timeout.</para>
      /// </summary>
      [Parameter]
      public VsanClusterHealthResultFilter[] TestResultFilter { get; set; }

      /// <summary>
      /// <para type="description">Perspective to get correct data for health test. This filter controls the test result perspective shown,including online health check only, offline health check only and online and offline health check. </para>
      /// </summary>
      [Parameter]
      public VsanHealthPerspectiveType Perspective { get; set; }

      /// <summary>
      /// <para type="description">Specifies the servers on which you want to run the cmdlet.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// Only Cluster feeds the object list, so moList holds clusters and nothing else from this
      /// method.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListToReturn = new List<VIObjectCoreInterop>();

         var parameterNamesToReturn = new List<string>();
         if (Cluster.HasValue())
         {
            moListToReturn.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Cluster));
            parameterNamesToReturn.Add("Cluster");
         }

         // An empty list is reported as null for both the list and the parameter name.
         if (moListToReturn.Count > 0)
         {
            moList = moListToReturn;
            parameterName = string.Join(", ", parameterNamesToReturn.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server is used here only to resolve names into objects.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Splits the resolved objects by type; anything that is neither a Cluster nor a VMHost is
      /// dropped.
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var clusters = new List<Cluster>();
         var hosts = new List<VMHost>();
         foreach (var mo in moList)
         {
            if (mo is Cluster)
            {
               clusters.Add(mo as Cluster);
            }
            else if (mo is VMHost)
            {
               hosts.Add(mo as VMHost);
            }
         }

         // DoWork picks its path by parameter set name, and each set reads a different list.
         switch (this.ParameterSetName)
         {
            // Each cluster is tested on its own, so an error on one is passed to the error service
            // and the loop moves on to the next.
            case DEFAULT_PARAMETER_SET:
               foreach (Cluster c in clusters)
               {
                  try
                  {
                     // Passes the nullable timeout so an unset value stays null, and passes no
                     // hosts.
                     var testResult = client.VsanService.TestVsanClusterHealth(
                        c,
                        this.UseCache,
                        this._vmCreateTimeout,
                        this.TestResultFilter,
                        this.Perspective,
                        null);
                     this.WriteObject(testResult, false);
                  }
                  catch (VimException.VimException ex)
                  {
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                  }
               }

               break;

            // No parameter on this cmdlet declares a "ByHost" set, and
            // GetMoListFromCmdletParameter never adds hosts, so this branch does not run from the
            // shown parameters.
            case "ByHost":
               // All hosts go into one call with a null cluster, which gives one result, not one
               // per host.
               if (hosts.Count > 0)
               {
                  try
                  {
                     var testResult = client.VsanService.TestVsanClusterHealth(
                        null,
                        this.UseCache,
                        this._vmCreateTimeout,
                        this.TestResultFilter,
                        this.Perspective,
                        hosts.ToArray());
                     this.WriteObject(testResult, false);
                  }
                  catch (VimException.VimException ex)
                  {
                     CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                  }
               }

               break;
         }

         // Results are written straight to the pipeline, so there are no tasks to return.
         return null;
      }
   }
}
