using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.IoFilter;
using EvteTo.VimAutomation.Storage.Types.V1.IoFilter;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.IoFilter
{
   /// <summary>
   /// The Remove-VAIOFilter cmdlet is used to remove VIO filter from the host.
   /// </summary>
   [Cmdlet(VerbsCommon.Remove, "VAIOFilter", DefaultParameterSetName = "Default",
      ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
   [OutputType(typeof (void))]
   public class RemoveVAIOFilter : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// The VIO filter(s) to remove.
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true, ParameterSetName = "Default")]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(new[] { typeof(VAIOFilter)}, Critical = true)]
      public VAIOFilter[] Filter { get; set; }

         
      /// <summary>
      /// Optional parameter. Vcenter server that will be used when searching for the given object. If more than one connection is present in the $global:DefaultVIServers then Server parameter is mandatory.
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
      public VIServer[] Server { get; set; }


      #endregion

      #region Cmdlet implementation

      /// <summary>
      ///  Collects the managed objects to process from the cmdlet parameters.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName,
                                       out bool isServerParameterObnOnly)
      {
         moList = Filter.ConvertToVersion<VIObjectCoreInterop>().ToArray();
         parameterName = "Filter";

         //The Server parameter is decorated with ObnArgumentTransformation so it is already transformed to managed entities
         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Writes the given object to the output pipeline.
      /// </summary>
      /// <param name="obj">Object to return</param>
      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Worker Logic 

      /// <summary>
      /// Implements cmdlet main functionality.
      /// </summary>
      /// <param name="client"> EvteTo client</param>
      /// <param name="moList">List of objects to process</param>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Confirmation is asked for every filter before any uninstall starts, so a prompt
         // answered "no" leaves that filter out while the rest still go ahead.
         var filters = new List<VAIOFilter>();
         foreach (VIObjectCoreInterop mo in moList)
         {
            // A direct cast: an object in moList that is not a VAIOFilter throws
            // InvalidCastException rather than being skipped.
            var filter = (VAIOFilter) mo;

            // filter.Cluster must not be null here, or building the message throws before the user
            // is asked.
            var message = string.Format(Resources.Strings.IOFilter_RemoveIOFilter_DoWork_ActionMessageIOFilter,
               Resources.Strings.IOFilter_RemoveIOFilter_RemoveFilter, filter.Name,filter.Cluster.Name);
               
            if (ShouldProcess(message, message, Resources.Strings.Cmdlet_DoWork_ActionCaption))
            {
                  filters.Add(filter);
            }
         }

         // Each filter is uninstalled on its own call, so one failure does not stop the remaining
         // ones.
         foreach (var filter in filters)
         {
            try
            {
               // A VimException from one uninstall goes to the error service and the loop moves on
               // to the next filter.
               client.IOFilterService.UninstallIOFilter(filter);
            }
            catch (VimException.VimException vimException)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
         }

         // No tasks are returned, and nothing is written to the pipeline, which matches OutputType
         // void.
         return null;
      }

      #endregion
   }
}
