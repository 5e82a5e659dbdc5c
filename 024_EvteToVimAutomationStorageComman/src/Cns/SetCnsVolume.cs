using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Cns;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Cns;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Cns
{
   /// <summary>
   /// The Set-CnsVolume cmdlet updates the metadata of CNS volumes.
   /// </summary>
   [Cmdlet(VerbsCommon.Set, "CnsVolume", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Medium, DefaultParameterSetName = "Default")]
   [OutputType(typeof(CnsVolume))]
   public class SetCnsVolume
      : StorageCmdletBase
   {
      /// <summary>
      /// Gets or sets the CNS volumes to update.
      /// </summary>
      [Parameter(ValueFromPipeline = true, Position = 0, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(CnsVolume))]
      public CnsVolume[] CnsVolume
      {
         get;
         set;
      }

      /// <summary>
      /// Gets and sets the metadata to be set on the CNS volumes.
      /// </summary>
      [Parameter(ValueFromPipeline = true, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public CnsVolumeMetadata CnsVolumeMetadata
      {
         get;
         set;
      }

      /// <summary>
      /// The Async switch will cause the operation to return immediately without 
      /// waiting for the remote task to complete execution and will not 
      /// return any output.
      /// </summary>
      [Parameter]
      public SwitchParameter RunAsync
      {
         get;
         set;
      }

      protected override bool ShouldRunAsync
      {
         get
         {
            return this.RunAsync;
         }
      }

      /// <summary>
      /// The Server parameter specifies the vCenter Server systems on which 
      /// the operation is run.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server
      {
         get;
         set;
      }

      /// <summary>
      /// Fills in the base values first, then replaces moList and parameterName with the given
      /// volumes.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         base.GetMoListFromCmdletParameter(out moList, out parameterName, out isServerParameterObnOnly);
         var vimObjects = new List<VIObjectCoreInterop>();
         var parameterNames = new List<string>();

         // HasValue guards against a null or empty array before it is converted.
         if (CommonUtil.HasValue((IEnumerable)this.CnsVolume))
         {
            parameterNames.Add(nameof(CnsVolume));
            // Every volume in the array is converted in one call and added to the list.
            vimObjects.AddRange((IEnumerable<VIObjectCoreInterop>)MoHelper.ConvertToVersion<VIObjectCoreInterop>((IEnumerable)this.CnsVolume));
         }

         if (vimObjects.Count > 0)
         {
            // moList and parameterName are set together: both hold values, or both are null when
            // no volume was found.
            moList = vimObjects;
            parameterName = string.Join(",", parameterNames.ToArray());
         } 
         else 
         {
            moList = null;
            parameterName = null;
         }

         // As in the base class, Server accepts names only.
         isServerParameterObnOnly = true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Keeps only the entries that are CnsVolumeInterop; others in moList are dropped without
         // an error.
         CnsVolumeInterop[] cnsVolumes = moList.FindAll(mo => mo is CnsVolumeInterop).ConvertAll(mo => mo as CnsVolumeInterop).ToArray();

         try
         {
            // One confirmation covers the whole batch, not each volume.
            if (ShouldProcess(string.Format(Strings.Cns_SetCnsVolume_DoWork_Action)))
            {
               return client.CnsService.SetCnsVolume(cnsVolumes, CnsVolumeMetadata);
            }
         }
         catch (VimException vimException)
         {
            // A VimException is passed to the error service rather than thrown, so the method goes
            // on and returns null.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }

         // Returns null both when the user declines and after a handled error, so callers must
         // accept null here.
         return null;
      }
   }
}
