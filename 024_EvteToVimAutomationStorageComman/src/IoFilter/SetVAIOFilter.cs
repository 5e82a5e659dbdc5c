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
   /// The Set-VAIOFilter cmdlet is used to set VIO filter for the host.
   /// </summary>
   [Cmdlet(VerbsCommon.Set, "VAIOFilter", DefaultParameterSetName = "Default",
      ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true)]
   [OutputType(typeof(VAIOFilter))]
   public class SetVAIOFilter : StorageCmdletBase
   {
      #region Parameters

      /// <summary>
      /// The VIO filter(s) to set
      /// </summary>
      [Parameter(Position = 0, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(new[] { typeof(VAIOFilter)}, Critical = true)]
      public VAIOFilter[] Filter { get; set; }

      /// <summary>
      /// The URL of the VIB used to upgrade the VIO filter(s)
      /// </summary>
      [Parameter(Position = 1)]
      [ValidateNotNullOrEmpty]
      [ViParameter(Mandatory = true)]
      public String VibUrl { get; set; }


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
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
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
      /// Implements cmdlet main functionality
      /// </summary>
      /// <param name="client"> EvteTo client</param>
      /// <param name="moList">List of objects to process</param>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         try
         {
            // Every filter is confirmed first so that all confirmed ones can be upgraded together
            // in a single call with the same VibUrl.
            var filtersToUpdate = new List<VAIOFilter>();
            foreach (var mo in moList)
            {
               // With "as", an object that is not a VAIOFilter becomes null, and the next line
               // then throws NullReferenceException, which the VimException handler does not
               // catch.
               var moFilter = mo as VAIOFilter;
               var message = string.Format(Resources.Strings.IOFilter_SetIOFilter_DoWork_ActionMessage, moFilter.Name, moFilter.Cluster.Name, VibUrl);

               if (ShouldProcess(message, message, Resources.Strings.IOFilter_SetIOFilter_DoWork_ActionCaption))
               {
                  filtersToUpdate.Add(moFilter);
               }
            }
            // The upgrade call is made even when every prompt was declined, in which case it gets
            // an empty array.
            var addedFilter = client.IOFilterService.UpgradeIOFilter(VibUrl, filtersToUpdate.ToArray());
            // Each filter returned by the service is written out on its own, so the caller
            // receives a flat stream of VAIOFilter objects.
            foreach (var filter in addedFilter)
            {
               WriteOutput(filter);
            }
         }
         catch (VimException.VimException vimException)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
         }


         return null;
      }
      #endregion
   }
}
