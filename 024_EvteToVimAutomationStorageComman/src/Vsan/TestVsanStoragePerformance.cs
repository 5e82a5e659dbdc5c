using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using System.Management.Automation;
using System.Collections.Generic;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">The Test-VsanStoragePerformance cmdlet tests storage performance of a given vSAN cluster.</para>
   /// <para type="description">
   /// The Test-VsanStoragePerformance cmdlet tests storage performance of a given vSAN cluster.
   /// The test simulates a VM workload using the predefined or user input VM storage policy.
   /// Results can be obtained by passing "Running, Preparing, Converging,
   /// Completed, Error, Aborted" to VsanStoragePerformanceTestStatus parameter.
   /// The results obtained giving "Running, Preparing, Converging" are estimates while the results obtained
   /// giving "Completed" are precise numbers.
   /// This API only works with vSAN targets and is available only in vSphere 7.0 environment.
   /// Performance service needs to be enabled on the vSAN cluster, otherwise the task will fail.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS C:\> Test-VsanStoragePerformance -TestDurationSeconds 30 -Workload VsanStorageWorkloadType.AI -Cluster $Cluster</code>
   /// <para>This command run storage performance test on the cluster $Cluster for a duration of 30 seconds with workload AI.</para>
   /// </example>
   /// <example>
   /// <code>PS C:\> Test-VsanStoragePerformance -TestDurationSeconds 30 -Policy $Policy -Cluster $Cluster</code>
   /// <para>This command runs storage performance test on the cluster $Cluster for a duration of 30 seconds with
   /// $Policy.</para>
   /// </example>
   [Cmdlet(VerbsDiagnostic.Test, "VsanStoragePerformance")]
   [OutputType(typeof(VsanStoragePerformanceTestResult))]
   [System.Obsolete("It will be removed in the future release.")]
   public class TestVsanStoragePerformance : StorageCmdletBase
   {
      /// <summary>
      /// Nullable fields make "not given" detectable; the validation methods below rely on that.
      /// </summary>
      private VsanStorageWorkloadType? _workload;
      private int? _testDurationSec;

      /// <summary>
      /// <para type="description">The vSAN Cluster you want to test storage performance</para>
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">Indicates that the command returns immediately without waiting for the task to complete.</para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      /// <summary>
      /// <para type="description">
      /// Only used when -UseCache is not specified.
      /// The duration of performance test in seconds.
      /// </para>
      /// </summary>
      [Parameter]
      public int TestDurationSeconds
      {
         get
         {
            // Reads 0 when unset, which ValidateTestDuration would also reject.
            return this._testDurationSec ?? 0;
         }
         set
         {
            this._testDurationSec = value;
         }
      }

      /// <summary>
      /// <para type="description">the data stored using the vmstorage policy</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = true)]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      public SpbmStoragePolicy StoragePolicy { get; set; }

      /// <summary>
      /// <para type="description">The value decides whether to get the last result. If set, the latest result will be returned instead of running a new test.</para>
      /// </summary>
      [Parameter]
      public SwitchParameter UseCache { get; set; }

      /// <summary>
      /// <para type="description">Only used when -UseCache is not specified.</para>
      /// </summary>
      [Parameter]
      public VsanStorageWorkloadType Workload
      {
         get
         {
            // Falls back to the enum's default member when unset, but that fallback is never
            // validated.
            return this._workload ?? default(VsanStorageWorkloadType);
         }
         set
         {
            this._workload = value;
         }
      }

      /// <summary>
      /// <para type="description">Specifies the servers on which you want to run the cmdlet.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// When this returns true, the task objects returned from DoWork are handed back to the
      /// caller without waiting for them.
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync.IsPresent;
         }
      }

      /// <summary>
      /// The policy is added to the object list along with the clusters, so DoWork has to pick it
      /// back out by type.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListToReturn = new List<VIObjectCoreInterop>();

         var parameterNamesToReturn = new List<string>();
         if (this.Cluster.HasValue())
         {
            moListToReturn.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(this.Cluster));
            parameterNamesToReturn.Add("Cluster");
         }

         if (this.StoragePolicy != null)
         {
            moListToReturn.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(this.StoragePolicy));
            parameterNamesToReturn.Add("StoragePolicy");
         }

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

         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Duration, policy and workload are all required unless UseCache is set, and the first one
      /// missing throws. With UseCache, none of them is checked.
      /// </summary>
      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         if (!this.UseCache.IsPresent)
         {
            ValidateTestDuration();

            ValidateStoragePolicy();

            ValidateWorkload();
         }

         return true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var clusters = moList.FindAll(mo => mo is Cluster).ConvertAll(mo => mo as Cluster).ToArray();
         // Uses the first policy found, or null if there is none; every cluster gets that same
         // policy.
         var policy = moList.Find(mo => mo is SpbmStoragePolicy) as SpbmStoragePolicy;

         var resultList = new List<TaskInterop>();

         //do the perf test
         if (!this.UseCache)
         {
            // The try wraps the whole loop, so an error on one cluster stops the tasks for the
            // rest, and only the tasks created so far are returned.
            try
            {
               foreach (var c in clusters)
               {
                  var tasksInterop = client.VsanService.TestVsanStoragePerformance(
                     c,
                     _testDurationSec ?? 0,
                     policy,
                     _workload ?? default(VsanStorageWorkloadType));
                  resultList.Add(tasksInterop);
               }
            }
            catch (VimException.VimException e)
            {
               Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }

            // Returns task objects so the base class can wait on them, or return them at once
            // under RunAsync.
            return resultList;
         }

         //Get last test result, only return latest result
         foreach (var c in clusters)
         {
            // Asks for one result per cluster, which is the latest one, and writes it directly
            // without starting a task.
            var res = client.VsanService.GetVsanStoragePerformanceResult(
               c,
               1,
               null);
            this.WriteObject(res);
         }

         return null;
      }

      private void ValidateTestDuration()
      {
         // Treats "not bound" as a different error from "bound to zero", which is why the field is
         // nullable.
         if (!this._testDurationSec.HasValue)
         {
            throw new ParameterBindingException(Strings.Vsan_TestVsanStoragePerformance_TestDurationSecondsValue);
         }

         // If the -UseCache option is not specified, the duration can not be zero because we will run a performance test immediately
         if (this._testDurationSec.Value == 0)
         {
            throw new ParameterBindingException(Strings.Vsan_TestVsanStoragePerformance_TestDurationSecondsIsZero);
         }
      }

      private void ValidateStoragePolicy()
      {
         if (this.StoragePolicy == null)
         {
            throw new ParameterBindingException(Strings.Vsan_TestVsanStoragePerformance_PolicyValue);
         }
      }

      private void ValidateWorkload()
      {
         if (!this._workload.HasValue)
         {
            throw new ParameterBindingException(Strings.Vsan_TestVsanStoragePerformance_WorkloadValue);
         }
      }
   }
}
