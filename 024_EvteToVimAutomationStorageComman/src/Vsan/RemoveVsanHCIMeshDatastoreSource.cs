using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.ViCore.Types.V1;


namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">
   /// Remove an HCI Mesh remote datastore source from the local cluster.
   /// </para>
   /// <para type="description">
   /// The Remove-VsanHCIMeshDatastoreSource cmdlet Removes an HCI Mesh remote datastore source from the local cluster.
   /// </para>
   /// <para type="important">
   /// This cmdlet requires connection to a vCenter Server.
   /// An exception will be thrown if the returned object is not of VIServerV3Impl type.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>PS > Remove-VsanHCIMeshDatastoreSource -VsanHCIMeshDatastoreSource <HCIMeshDatastoreSource> -User root -Password evteto</code>
   /// <para>Remove the specified HCI Mesh remote datastore source from the local cluster.</para>
   /// </example>
   [Cmdlet(VerbsCommon.Remove,
      "VsanHCIMeshDatastoreSource",
      SupportsShouldProcess = true,
      ConfirmImpact = ConfirmImpact.High,
      DefaultParameterSetName = "Default")]
   [OutputType(typeof(void))]
   public class RemoveVsanHCIMeshDatastoreSource
      : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// <para type="description">
      /// The HCI Mesh datastore source to be removed.
      /// </para>
      /// </summary>
      [Parameter(
          ValueFromPipeline = true,
          Position = 0)]
      [ViParameter(Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public VsanHCIMeshDatastoreSource VsanHCIMeshDatastoreSource { get; set; }

      /// <summary>
      /// <para type="description">
      /// The user to authenticate with the remote VC.
      /// </para>
      /// </summary>
      [Parameter(
         Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string User { get; set; }

      /// <summary>
      /// <para type="description">
      /// The password used to authenticate with the remote VC.
      /// </para>
      /// </summary>
      [Parameter(
         Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string Password { get; set; }

      /// <summary>
      /// <para type="description">
      /// Specifies vCenter Server objects.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty()]
      public VIServer[] Server { get; set; }

      /// <summary>
      /// <para type="description">
      /// Asynchronous task
      /// </para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync { get; set; }

      protected override bool ShouldRunAsync
      {
         get
         {
            // Returns the -RunAsync switch so the base cmdlet knows whether to wait on the removal
            // task.
            return RunAsync;
         }
      }

      #endregion

      #region BaseCmdlet Implementation

      /// <summary>
      /// Calls VSAN API to remove an HCI Mesh remote datastore source from the local cluster.
      /// </summary>
      /// <param name="client">The service client.</param>
      /// <param name="moList">The objects constructed in GetMoListFromCmdletParam.</param>
      protected override System.Collections.Generic.List<TaskInterop> DoWork(StorageClient client, System.Collections.Generic.List<VIObjectCoreInterop> moList)
      {
         VsanService vsanService = client.VsanService;

         System.Collections.Generic.List<TaskInterop> resultTasks = null;
         // The confirmation target is the source's VCHost, not an object name, because this cmdlet
         // removes a source tied to a remote vCenter host.
         if (ShouldProcess(VsanHCIMeshDatastoreSource.VCHost, Strings.Vsan_RemoveVsanHCIMeshDatastoreSource_OperationName))
         {
            // The moList argument is not used. The source object and the User and Password values
            // for the remote vCenter are passed directly.
            resultTasks = vsanService.RemoveVsanHCIMeshDatastoreSource(VsanHCIMeshDatastoreSource, User, Password);
         }
         // Null is returned when the prompt is declined.
         return resultTasks;
      }

      /// <summary>
      /// Constructs list containing valid VIObjects.
      /// </summary>
      /// <param name="moList">List constructed out of the cmdlet parameter.</param>
      /// <param name="parameterName">The name(s) of the parameter(s) from which the objects are retrieved.</param>
      /// <param name="isServerParameterObnOnly">Out param indicating whether the objects are of type supported by server managament layer.</param>
      protected override void GetMoListFromCmdletParameter(out System.Collections.Generic.IList<VIObjectCoreInterop> moList,
                                                           out string parameterName,
                                                           out bool isServerParameterObnOnly)
      {
         var moObjects = new System.Collections.Generic.List<VIObjectCoreInterop>();
         var paramNames = new System.Collections.Generic.List<string>();
         // No managed objects are collected here, so moList and parameterName are always null for
         // this cmdlet. DoWork works only from the parameters.
         moList = null;
         parameterName = null;
         // Marks the objects as not supported by the server management layer, as the other removal
         // cmdlets do.
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Writes the given object to the output pipeline.
      /// </summary>
      /// <param name="obj">The object to write.</param>
      public void WriteOutput(object obj)
      {
         // This is a public wrapper, so code outside the cmdlet can write to its output pipeline
         // through it.
         WriteObject(obj);
      }

      #endregion
   }
}
