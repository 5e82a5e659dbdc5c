using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

using System.Management.Automation;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">The Test-VsanNetworkPerformance cmdlet tests the vSAN network performance by measuring the time it requires for packets to be exchanged between all ESXi hosts in the cluster.</para>
   /// <para type="description">Measured statistics include average latency, standard deviation and maximum latency.</para>
   /// </summary>
   /// <example>
   /// <code>PS C:\> Test-VsanNetworkPerformance -Duration 10 -Cluster $Cluster</code>
   /// <para>This command runs a network performance test on the cluster $cluster for a duration of 10 seconds.</para>
   /// </example>
   [Cmdlet(VerbsDiagnostic.Test, "VsanNetworkPerformance", DefaultParameterSetName = DEFAULT_PARAMETER_SET)]
   [OutputType(typeof(VsanNetworkPerformanceTestResult))]
   public class TestVsanNetworkPerformance : StorageCmdletBase
   {
      /// <summary>
      /// Null means the parameter was never bound; DoWork passes this raw field on, not the 15 from
      /// the getter.
      /// </summary>
      private int? _durationInSecond;

      /// <summary>
      /// <para type="description">The vSAN Cluster for network performance test.</para>
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">
      /// When the -UseCache switch is used and there's a test result less than one hour ago in the test
      /// history, it will return the latest result.
      /// If no test result available in the last one hour, before returning the test result it will
      /// implicitly run a performance test.
      /// This works for both network and disk performance test.
      /// Default value is $false.
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter UseCache { get; set; }

      /// <summary>
      /// <para type="description">The time for duration of running checkvmkping.</para>
      /// </summary>
      [Parameter]
      public int DurationInSecond
      {
         get
         {
            // Reports 15 when unset, but only this getter uses that value.
            return this._durationInSecond ?? 15;
         }
         set
         {
            this._durationInSecond = value;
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
      /// Only Cluster is collected, so an empty selection leaves both the list and the name null.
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

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Keeps only Cluster entries so the service receives one array for every cluster in a
         // single call.
         var clusters = moList.FindAll(mo => mo is Cluster).ConvertAll(mo => mo as Cluster).ToArray();

         // The nullable duration goes through unchanged, so an unset value reaches the service as
         // null.
         var results = client.VsanService.TestVsanNetworkPerformance(clusters, this.UseCache, this._durationInSecond);

         foreach (var result in results)
         {
            // Writes each result separately, which makes each one its own pipeline object.
            this.WriteOutput(result);
         }

         return null;
      }

      /// <summary>
      /// A wrapper around the WriteObject() cmdlet method to enable unit testing.
      /// Writes the specified object to the cmdlets pipeline.</summary>
      /// <param name="obj">Object to be written to the cmdlets pipeline.</param>
      public void WriteOutput(object obj)
      {
         this.WriteObject(obj);
      }
   }
}
