namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   using System.Collections.Generic;
   using System.Linq;
   using System.Management.Automation;
   using EvteTo.VimAutomation.Storage.Commands.Framework;
   using EvteTo.VimAutomation.Storage.Commands.Resources;
   using EvteTo.VimAutomation.Storage.Interop.V1;
   using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
   using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
   using EvteTo.VimAutomation.ViCore.Types.V1;
   using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
   using EvteTo.VimAutomation.Sdk.Interop.V1;
   using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
   using EvteTo.VimAutomation.Sdk.Util10;
   using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
   using V1 = EvteTo.VimAutomation.Sdk.Interop.V1;

   /// <summary>
   /// The Remove-SpbmStoragePolicy cmdlet deletes the specified storage policy.
   /// </summary>
   /// <include file='cmdletdoc.xml' path='doc/cmdlets/cmdlet[@name="Remove-SpbmStorageProfile"]/*'/>
   /// <example>
   /// <code>Get-SpbmStoragePolicy | Foreach {Remove-SpbmStoragePolicy -StoragePolicy $_}</code>
   /// </example>
   [Cmdlet(VerbsCommon.Remove, "SpbmStoragePolicy", DefaultParameterSetName = "StorageProfile", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
   [OutputType(typeof(void))]
   public class RemoveSpbmStoragePolicy : StorageCmdletBase
   {
      #region parameters

      /// <summary>
      /// Storage policy Profile to be deleted.
      /// </summary>
      [ValidateNotNullOrEmpty]
      [Parameter(ValueFromPipeline = true, Position = 0)]
      [ViParameter(Mandatory = true)]
      [Alias("Policy")]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy))]
      public SpbmStoragePolicy[] StoragePolicy { get; set; }

      #endregion Parameters

      #region Common parameters

      /// <summary>
      /// vCenter Server Instance on which to run the cmdlet. If not specified, the cmdlet will run on the
      /// default vCenter Server Instance.
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }
      #endregion Common parameters

      #region ParentClass Methods
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         // The policies themselves are the managed objects handed to DoWork. The base class uses
         // them to pick the server, which is why the Server parameter only resolves names here.
         moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy).ToArray();
         parameterName = "StoragePolicy";
         isServerParameterObnOnly = true;
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }
      /// <summary>
      /// Delete the specified storage policy
      /// </summary>
      /// <param name="client">The client that should be used for the operation</param>
      /// <param name="moList">The list of storage policies that needs to be deleted</param>
      /// <returns>The task object corresponding to the deletion of storage policy.</returns>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Only the policies the user confirms are collected, so all of them can be removed in one
         // service call.
         var spbmPolicies = new List<SpbmStoragePolicy>();

         foreach (var storageProfilemo in moList)
         {
            var storagePolicy = (SpbmStoragePolicy)storageProfilemo;
            var action = string.Format(Strings.Spbm_RemoveStoragePolicy_DoWork_ActionMessage,
               "Removing storage policy from inventory", storagePolicy.Name);
            // ConfirmImpact is High, so each policy is normally confirmed on its own. A refusal
            // just leaves that policy out.
            if (ShouldProcess(action, action, Strings.Spbm_RemoveStoragePolicy_DoWork_ActionCaption))
            {
               spbmPolicies.Add(storagePolicy);
               // The continue has no effect, because it is already the last statement in the loop.
               continue;
            }
         }

         try
         {
             // The call still runs when no policy was confirmed, with an empty array.
             var response = client.SpbmProfileService.RemoveSpbmStoragePolicy(spbmPolicies.ToArray());
             // The response lists results only for policies that failed. Each fault is reported on
             // its own, so one failure does not hide the others.
             if (response != null)
             {
                foreach (var profileResult in response)
                {
                    V1.CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)(profileResult.Fault));
                }
             }
         }
         catch (VimException vimException)
         {
             V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }
         return null;
      }

      /// <summary>
      /// This method is called after all the records from the pipeline have been processed.
      /// This cmdlet requires no end-processing, in addition to the end-processing done by
      /// its parent class, so nothing needs to be done here.
      /// </summary>
      protected override void EndProcessingErrorHandled() { }
      #endregion ParentClass Methods
   }
}
