/*
 * Returns vSAN file service OVF info for each server. It accepts only -Server and no inventory
 * objects. GetMoListFromCmdletParameter therefore reports a null object list, and CreateWorker
 * hands the worker an empty list and the parameter set name. The worker makes one unfiltered
 * service call and writes each returned item. The cmdlet's own DoWork only throws, so the worker
 * is the only path that produces output.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.Sdk.Util10;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Impl.V1;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;

using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// <para type="synopsis">
   /// Returns the EvteTo vSAN File Service OVF info.
   /// </para>
   /// </summary>
   /// <example>
   /// <code>C:\PS>Get-VsanFileServiceOvfInfo</code>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "VsanFileServiceOvfInfo", DefaultParameterSetName = DefaultParamSet)]
   [OutputType(typeof(VsanFileServiceOvfInfo))]
   public class GetVsanFileServiceOvfInfo : StorageCmdletBase, EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParallelConnectionExecutor
   {
      #region Cmdlet Parameters

      /// <summary>
      /// <para type="description">
      /// The VIServers on which you want to run the cmdlet. If no value is passed to this parameter, the command
      /// runs on the default servers. For more information about default servers, see the description of
      /// Connect-VIServer.
      /// </para>
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public VIServer[] Server { get; set; }
      #endregion

      #region Cmdlet Logic

      /// <summary>
      /// <para type="description">The actual logic of the cmdlet.</para>
      /// </summary>
      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Output comes only from the worker made in CreateWorker; calling this method directly
         // throws instead of returning results.
         throw new NotImplementedException("The cmdlet logic is implemented in GetVsanFileServiceOvfInfoWorker class");
      }

      /// <summary>
      /// No parameter adds managed objects, so both lists stay empty and every call ends in the
      /// null branch.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var managedObjectList = new List<VIObjectCoreInterop>();

         var parameterList = new List<string>();

         // Always false here, because nothing is added to managedObjectList above. So moList and
         // parameterName are always set to null.
         if (managedObjectList.Count > 0)
         {
            moList = managedObjectList;
            parameterName = string.Join(",", parameterList.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = false;
      }
      #endregion

      #region IParallelCmdlet members

      /// <summary>
      /// The base class can pass a null moList, as the method above produces, so it is replaced
      /// with an empty list before the downcast.
      /// </summary>
      public EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         return new GetVsanFileServiceOvfInfoWorker(outputSink, connectionId,
            (moList ?? new List<VIObjectCoreInterop>()).DowncastList<VIObjectCoreInterop, VIObjectCoreInterop>(),
            ParameterSetName);
      }

      public void WriteOutput(object obj)
      {
         WriteObject(obj);
      }

      #endregion

      #region Implementation

      public class GetVsanFileServiceOvfInfoWorker : StorageCmdletWorker
      {
         private readonly string _parameterSetName;

         public GetVsanFileServiceOvfInfoWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList,
            string parameterSetName)
            : base(outputSink, connectionId, moList)
         {
            _parameterSetName = parameterSetName;
         }

         /// <summary>
         /// <para type="description">The actual logic of the cmdlet.</para>
         /// </summary>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            // Makes a single call with no filter arguments, so what it returns depends only on the
            // connection this worker was created for.
            IEnumerable<VsanFileServiceOvfInfoInterop> fileServiceOvfInfo = Client.VsanService.GetVsanFileServiceOvfInfo();

            // A null result is skipped, so nothing is written for it.
            if (fileServiceOvfInfo != null)
            {
               foreach (var fileServiceOvfInfoInterop in fileServiceOvfInfo)
               {
                  WriteOutput(fileServiceOvfInfoInterop);
               }
            }

            // Returns null, since results are written directly as they are enumerated and there is
            // no task to return.
            return null;
         }
      }

      #endregion
   }
}
