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
   /// <para type="synopsis">The Test-VsanVMCreation cmdlet tests the time it required for a simple VM create (metadata write) in the given vSAN cluster.</para>
   /// <para type="description">
   /// The Test-VsanVMCreation cmdlet tests the time it required for a simple VM create (metadata write) in the given vSAN cluster. Results can be obtained by passing one of the following value: Running, Completed, or Error to Status.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS C:\> Test-VsanVMCreation -Cluster $Cluster</code>
   /// <para>This command runs VM creation performance test on the cluster $cluster.</para>
   /// </example>
   [Cmdlet(VerbsDiagnostic.Test, "VsanVMCreation")]
   [OutputType(typeof(VsanVMCreationTestResult))]
   public class TestVsanVMCreation : StorageCmdletBase
   {
      /// <summary>
      /// Stays null when unbound, and DoWork passes it on that way rather than as the 0 shown by
      /// the getter.
      /// </summary>
      private int? _timeoutSeconds;

      /// <summary>
      /// <para type="description">The vSAN Cluster you want to test VM Creation</para>
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(Cluster))]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public Cluster[] Cluster { get; set; }

      /// <summary>
      /// <para type="description">Return the test result within this timeout limit. Default value is 0 which indicates unlimited timeout.</para>
      /// </summary>
      [Parameter]
      public int TimeoutSeconds
      {
         get
         {
            // 0 is shown when unset; the parameter help describes 0 as an unlimited timeout.
            return this._timeoutSeconds ?? 0;
         }
         set
         {
            this._timeoutSeconds = value;
         }
      }

      /// <summary>
      /// <para type="description">
      /// If set to $true, the latest result will be returned.
      /// Otherwise an VM will be created to obtain VM latency.
      /// The default value is $false.
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter UseCache { get; set; }

      /// <summary>
      /// <para type="description">Specifies the servers on which you want to run the cmdlet.</para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// Only Cluster is resolved here; Server is used only to resolve names into objects.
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
         // All clusters go to the service in one call, and it returns a set of results that may be
         // empty.
         var clusters = moList.FindAll(mo => mo is Cluster).ConvertAll(mo => mo as Cluster).ToArray();

         // Passes the nullable timeout and the UseCache switch through to the service.
         var results = client.VsanService.TestVsanVMCreation(
            clusters,
            this._timeoutSeconds,
            this.UseCache);

         foreach (var result in results)
         {
            // Each result is written separately, so each one is its own pipeline object.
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
