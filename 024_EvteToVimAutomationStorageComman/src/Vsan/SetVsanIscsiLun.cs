using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">Modifies an existing VsanIscsiLun.</para>
   /// <para type="description">The Set-VsanIscsiLun cmdlet modifies an existing VsanIscsiLun. After modification a VsanIscsiLun object is returned. If the '-RunAsync' parameter is used a task is returned instead.</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\> Get-VsanIscsiLun -Target 'TestVsanIscsiTarget' | Set-VsanIscsiLun -CapacityGB 1</code>
   ///   <para>Updates the capacity of the VsanIscsiLun objects which reside on the VsanIscsiTarget 'TestVsanIscsiTarget'.</para>
   /// </example>
   /// <para type="link">New-VsanIscsiLun </para>
   /// <para type="link">Get-VsanIscsiLun </para>
   [Cmdlet(VerbsCommon.Set,
              "VsanIscsiLun",
              ConfirmImpact = ConfirmImpact.Medium,
              SupportsShouldProcess = true,
              DefaultParameterSetName = "Default")]
   [OutputType(typeof(VsanIscsiLun))]
   public class SetVsanIscsiLun : StorageCmdletBase
   {
      /// <summary>
      /// <para type="description">Specifies the VsanIscsiLun that this cmdlet modifies.</para>
      /// </summary>      
      [Parameter(ValueFromPipeline = true,
                 Position = 0)]      
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public VsanIscsiLun[] Lun
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the new user defined name of the VsanIscsiLun.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [Alias("Alias")]
      public string Name
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies if the new status of the VsanIscsiLun. When set to true, indicates that the LUN is online.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public bool IsOnline
      {
         // The public property reads false when unset, but the nullable field lets DoWork tell an
         // omitted value apart from an explicit false.
         [DebuggerStepThrough]
         get { return _isOnline.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _isOnline = value; }
      }

      /// <summary>
      /// <para type="description">Specifies the new capacity in GB of the VsanIscsiLun.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      public decimal CapacityGB
      {
         // CapacityGB reads 0 when unset; the service receives null through _capacityGB, so an
         // omitted size is never sent as a resize to 0.
         [DebuggerStepThrough]
         get { return _capacityGB.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _capacityGB = value; }
      }

      /// <summary>
      /// <para type="description">Specifies the new 0-based ID of the VsanIscsiLun.</para>
      /// </summary>
      [Parameter]
      public int LunId
      {
         // LunId is 0-based, so 0 is a valid id; only the nullable field shows whether it was
         // given at all.
         [DebuggerStepThrough]
         get { return _lunId.GetValueOrDefault(); }
         [DebuggerStepThrough]
         set { _lunId = value; }
      }

      /// <summary>
      /// <para type="description">Specifies the new storage policy that this cmdlet applies on the VsanIscsiLun.</para>
      /// </summary>
      [Parameter]
      [ValidateNotNullOrEmpty]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = false)]
      public SpbmStoragePolicy StoragePolicy
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies the vCenter Server systems on which you want to run the cmdlet. If no value is passed to this parameter, the command runs on the default servers. For more information about default servers, see the description of the Connect-VIServer cmdlet.</para>
      /// </summary>      
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server
      { get; set; }

      /// <summary>
      /// <para type="description">Specifies that the cmdlet runs asynchronously. When you run the cmdlet asynchronously, the command prompt returns immediately and you can still continue to work in the same PowerCLI session.</para>
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync
      { get; set; }

      /// <summary>
      ///  <para type="synopsis">Gets a value indicating if this cmdlet should run asynchronously.</para>
      /// </summary>
      protected override bool ShouldRunAsync
      {
         get
         {
            return RunAsync;
         }
      }

      /// <summary>
      /// <para type="synopsis">Retrieves a list of the names of all VC objects to be passed over to the server.</para>
      /// </summary>      
      protected override void GetMoListFromCmdletParameter(
         out IList<VIObjectCoreInterop> moList,
         out string parameterName,
         out bool isServerParameterObnOnly)
      {

         // The LUNs and the optional policy go into one list so the base class resolves both on
         // the same servers.
         var moInteropList = new List<VIObjectCoreInterop>();
         var parameterNames = new List<string>();

         // Process Lun
         if (CommonUtil.HasValue(Lun))
         {
            moInteropList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(Lun));
            parameterNames.Add(nameof(Lun));
         }

         // Process StoragePolicy
         if (StoragePolicy != null)
         {
            // The policy is added as an extra entry; DoWork tells it apart from the LUNs by type.
            moInteropList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy));
            parameterNames.Add(nameof(StoragePolicy));
         }


         if (moInteropList.Count > 0)
         {
            moList = moInteropList;
            parameterName = string.Join(", ",
                                        parameterNames.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         // Server only scopes name resolution and adds no objects to modify.
         isServerParameterObnOnly = true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client,
                                                 List<VIObjectCoreInterop> moList)
      {
         // Step 1 - Filter VsanIscsiLunInterop and SpbmStoragePolicyInterop
         var actualObjects = new List<VsanIscsiLunInterop>();
         SpbmStoragePolicyInterop policyParam = null;

         // Entries are split by runtime type. If more than one policy appeared, the last would
         // win, and other types are ignored.
         foreach (var mo in moList)
         {
            if (mo is SpbmStoragePolicyInterop)
            {
               policyParam = mo as SpbmStoragePolicyInterop;
               continue;
            }
            else if (mo is VsanIscsiLunInterop)
            {
               actualObjects.Add(mo as VsanIscsiLunInterop);
               continue;
            }
         }

         // Filter objects
         var objectsToProcess = new List<VsanIscsiLunInterop>();
         foreach (var parameterObject in actualObjects)
         {
            string processTarget = string.Format(Strings.Vsan_SetVsanIscsiLun_DoWork_ActionMessage,
                                                 parameterObject.LunId,
                                                 parameterObject.Target.Name,
                                                 parameterObject.Target.Cluster.Name);

            // The confirmation text names the LUN by LunId together with its target and cluster,
            // because LUNs have no unique name of their own here.
            if (ShouldProcess(processTarget, Strings.Vsan_SetVsanIscsiLun_DoWork_ActionCaption))
            {
               objectsToProcess.Add(parameterObject);
            }
         }

         // Step 2 - Issue the modify call
         try
         {
            // The nullable fields are passed rather than the properties, so parameters the user
            // left out reach the service as null and stay unchanged.
            var results = client.VsanService.SetVsanIscsiLun(objectsToProcess.ToArray(),
                                                             Name,
                                                             _capacityGB, 
                                                             _lunId,
                                                             _isOnline, 
                                                             policyParam);
            // The returned tasks go back to the base class, which waits on them or outputs them
            // depending on RunAsync.
            return results;
         }
         catch (VimException vimException)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }

         // Reached only after a VimException has been handed to the error service.
         return null;
      }

      // Workaround, due to the incorrect Nullable conversion.
      private int? _lunId;
      /// <summary>
      /// Each nullable field backs one value-type parameter so that an omitted parameter can be
      /// told apart from one set to its default.
      /// </summary>
      private decimal? _capacityGB;
      private bool? _isOnline;
   }
}
