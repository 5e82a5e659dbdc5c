/*
 * Retrieves SPBM fault domains, either by name (optionally limited to given VASA providers) or by
 * Id. GetMoListFromCmdletParameter collects the VasaProvider objects into a managed-object list.
 * CreateWorker packs that list, the parameter set, names and ids into a GetSpbmFaultDomainWorker
 * for one connection. The worker's DoWork picks the service call by parameter set, writes each
 * fault domain it gets back, and passes any VimException to the error service. Afterwards
 * EndProcessingErrorHandled hands the requested names or ids to the output helper for not-found
 * reporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm.Replication;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm.Replication;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using ConfirmImpact = System.Management.Automation.ConfirmImpact;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm.Replication
{
   /// <summary>
   /// <para type="synopsis">Gets existing fault domain</para>
   /// <para type="description">Gets existing fault domain representing a failure domain in a vendor specific manner</para>
   /// </summary>
   /// <example>
   ///   <code>PS C:\>Get-SpbmFaultDomain vsphere.local/my-fd</code>
   /// </example>
   [Cmdlet(VerbsCommon.Get, "SpbmFaultDomain", DefaultParameterSetName = DefaultParamSet, ConfirmImpact = ConfirmImpact.None)]
   [OutputType(typeof(SpbmFaultDomain))]
   public class GetSpbmFaultDomain : StorageCmdletBase, ParallelConnectionExecutor
   {
      /// <summary>
      /// These two names must match the ParameterSetName values on the parameters, because the
      /// worker switches on them to choose a lookup.
      /// </summary>
      private const string DefaultParamSet = "Default";
      private const string IdParamSet = "GetById";

      #region Parameters

      /// <summary>
      /// <para type="description">Fault domain name.</para> 
      /// </summary>
      [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// <para type="description">
      /// The VASA provider(s) whose fault domains should be retrieved. Multiple objects are supported.
      /// You can pass a single VASA provider or an array of VASA provider as the -VasaProvider
      /// parameter value.
      /// You cannot combine a single VASA provider with an array of VASA providers - only single objects with
      /// a single object and an array with an array.
      /// </para>
      /// </summary>
      [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VasaProvider), Critical = true)]
      [Alias("Provider")]
      public VasaProvider[] VasaProvider { get; set; }

      /// <summary>
      /// <para type="description">Fault domain Id.</para> 
      /// </summary>
      [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// Server parameter
      /// </summary>
      [Parameter]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion
   
      #region Methods

      /// <summary>
      /// Example: with -VasaProvider p1,p2 the list holds two entries and parameterName is
      /// "VasaProvider". With no providers, moList stays null and parameterName is the empty
      /// string.
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
      {
         var moListLocal = new List<VIObjectCoreInterop>();
         // Out parameters must be assigned on every path; this null is what callers receive when
         // no provider was given.
         moList = null;
         var moParamNameList = new List<string>();

         if (CommonUtil.HasValue(VasaProvider))
         {
            moListLocal.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VasaProvider).ToArray());
            moParamNameList.Add("VasaProvider");
         }
         
         // An empty collection is never returned here, only null or a filled array.
         if (moListLocal.Count != 0)
         {
            moList = moListLocal.ToArray();
         }
         parameterName = string.Join(",", moParamNameList.ToArray());
         // False because the Server parameter is not the only source of managed objects for this
         // cmdlet.
         isServerParameterObnOnly = false;
      }



      /// <summary>
      /// Exposes the protected WriteObject as a public method.
      /// </summary>
      public void WriteOutput(Object obj)
      {
         base.WriteObject(obj);
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         // Retrieval for this cmdlet runs in GetSpbmFaultDomainWorker.DoWork; this override throws
         // NotImplementedException whenever it is called.
         throw new NotImplementedException("The cmdlet logic is not implemented in GetSpbmFaultDomain class");
      }

      #endregion

      public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
      {
         // Copies the bound parameter values at creation time, so the worker keeps its own
         // references and does not read them back from the cmdlet.
         return new GetSpbmFaultDomainWorker(ParameterSetName, Name, Id, moList, connectionId, outputSink);
      }

      /// <summary>
      /// Runs only the not-found reporting; a filter that was not bound (null) is skipped.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         // Report not found objects.
         if (Name != null)
         {
            // Passes the requested names together with the Name property of VIObject, for the
            // output helper to report.
            _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
         }
         if (Id != null)
         {
            _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
         }
      }

      /// <summary>
      /// Carries one connection's share of the request; all its fields are set once in the
      /// constructor and are read only in DoWork.
      /// </summary>
      public class GetSpbmFaultDomainWorker : StorageCmdletWorker
      {
         #region Fields

         private readonly string[] _name;
         private readonly string[] _id;
         private readonly string _parameterSetName;

         #endregion

         #region Constructors

         public GetSpbmFaultDomainWorker(string parameterSetName, string[] name, string[] id, List<VIObjectCoreInterop> moList,string connectionId, ThreadSafeList outputSink) : base (outputSink, connectionId, moList)
         {
            _name = name;
            _id = id;
            _parameterSetName = parameterSetName;
         }

         #endregion

         /// <summary>
         /// Returns null in every case, so it yields no tasks; results are written straight to the
         /// output sink instead.
         /// </summary>
         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<SpbmFaultDomain> faultDomainInterop;
               switch (_parameterSetName)
               {
                  case DefaultParamSet:
                     var vasaProviders = new List<VasaProvider>();

                     // A null list occurs when no provider was given; the service then receives an
                     // empty provider array, not null.
                     if (moList != null)
                     {
                        foreach (var mo in moList)
                        {
                           // Only VasaProvider objects are kept; any other managed-object type in
                           // the list is dropped.
                           if (mo is VasaProvider)
                           {
                              vasaProviders.Add(mo as VasaProvider);
                           }
                        }
                     }
                     faultDomainInterop = Client.SpbmReplicationService.GetSpbmFaultDomain(_name, vasaProviders.ToArray());
                     break;
                  case IdParamSet:
                     faultDomainInterop = Client.SpbmReplicationService.GetSpbmFaultDomainById(_id);
                     break;
                  default:
                     // An unrecognised parameter set produces no query and no output.
                     faultDomainInterop = null;
                     break;
               }

               if (faultDomainInterop != null)
               {
                  foreach (SpbmFaultDomain domain in faultDomainInterop)
                  {
                     WriteOutput(domain);
                  }
               }
            }
            catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
               EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
            return null;
         }
      }
   }
}
