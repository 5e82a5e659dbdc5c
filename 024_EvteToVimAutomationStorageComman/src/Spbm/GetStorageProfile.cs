using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Spbm
{
   /// <summary>
   /// Gets the storage policies that represent storage requirements.
   /// Storage requirements in a storage policy specify storage
   /// capabilities and tags that must be satisfied before an object can be
   /// placed on a datastore.
   /// </summary>
   [Cmdlet(VerbsCommon.Get, "SpbmStoragePolicy", ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "PolicyValues")]
   [OutputType(typeof(SpbmStoragePolicy))]
   public class GetStorageProfile : StorageCmdletBase, ParallelConnectionExecutor
   {
      #region parameters

      /// <summary>
      /// One or more Ids of the storage policies to retrieve.
      /// </summary>
      [Parameter(ParameterSetName = "StoragePolicyId")]
      [Alias("StoragePolicyId")]
      [ValidateNotNullOrEmpty]
      public string[] Id { get; set; }

      /// <summary>
      /// Specifies whether to return only requirements policies. This can be
      /// combined with -Resource.
      /// </summary>
      [Parameter(ParameterSetName = "PolicyValues")]
      public SwitchParameter Requirement { get; set; }

      /// <summary>
      /// Specifies whether to return only resources policies. This can be
      /// combined with -Requirement.
      /// </summary>
      [Parameter(ParameterSetName = "PolicyValues")]
      public SwitchParameter Resource { get; set; }

      /// <summary>
      /// Storage policy name.
      /// </summary>
      [Parameter(Position = 0,
         ParameterSetName = "PolicyValues")]
      [ValidateNotNullOrEmpty]
      public string[] Name { get; set; }

      /// <summary>
      /// Namespace name.
      /// </summary>
      [Parameter(ParameterSetName = "PolicyValues")]
      [ValidateNotNullOrEmpty]
      public string[] Namespace { get; set; }

      /// <summary>
      /// Specifies whether to return only storage policies containing storage
      /// capabilities.
      /// </summary>
      [Parameter(ParameterSetName = "PolicyValues")]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(SpbmCapability), Critical = true)]
      public SpbmCapability[] Capability { get; set; }

      /// <summary>
      /// Specifies whether to return only policies containing tag based placement rules.
      /// </summary>
      [Parameter(ParameterSetName = "PolicyValues")]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(Tag), Critical = true)]
      public Tag[] Tag { get; set; }

      /// <summary>
      /// Specifies the vCenter Server or vCenter Servers on which you want to run the cmdlet.
      /// </summary>
      [Parameter(ValueFromPipeline = true)]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #endregion

      #region ParallelConnectionExecutor impl

      /// <summary>
      /// See ParallelConnectionExecutor.GetMoListFromCmdletParameter.
      /// The cmdlet has no VI objects as parameters, so no managed objects are returned.
      /// </summary>
      /// <param name="moList"></param>
      /// <param name="parameterName"></param>
      /// <param name="isServerParameterObnOnly"></param>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
      out string parameterName, out bool isServerParameterObnOnly)
      {
         // The list is always empty because this cmdlet takes no VI object parameters, so moList
         // stays null and parameterName becomes an empty string.
         List<VIObjectCoreInterop> moList_ = new List<VIObjectCoreInterop>();

         moList = null;

         List<string> parameterNames = new List<string>();

         if (moList_.Count != 0)
         {
            moList = moList_.ToArray();
         }

         parameterName = string.Join(",", parameterNames.ToArray());
         // The Server parameter is not treated as name-only here, unlike New-SpbmRule.
         isServerParameterObnOnly = false;
      }

      /// <summary>
      /// Write a given object to the output sink.
      /// </summary>
      /// <param name="obj"></param>
      public void WriteOutput(object obj)
      {
         // Workers running on other connections call this to send results to the pipeline.
         this.WriteObject(obj);
      }

      /// <summary>
      /// Not used; the work is done by the worker class.
      /// </summary>
      /// <param name="client"></param>
      /// <param name="moList"></param>
      /// <returns></returns>
      protected override List<TaskInterop> DoWork(StorageClient client,
         List<VIObjectCoreInterop> moList)
      {
         // The base class routes work through CreateWorker, one worker per connection, so this
         // overload must never be reached.
         throw new NotImplementedException(@"The cmdlet logic is implemented in GetSpbmStoragePolicyWorker class");
      }

      /// <summary>
      /// See ParallelConnectionExecutor.cs.
      /// </summary>
      /// <param name="outputSink"></param>
      /// <param name="connectionId"></param>
      /// <param name="moList"></param>
      /// <returns></returns>
      public CmdletWorker CreateWorker(ThreadSafeList outputSink,
         string connectionId, List<VIObjectCoreInterop> moList)
      {
         // Switch values are read as plain booleans here so the worker holds no reference to the
         // cmdlet's parameter objects.
         return new GetSpbmStoragePolicyWorker(
            ParameterSetName, Id, Resource.IsPresent, Requirement.IsPresent, Name, Namespace,
            Capability, Tag, moList, connectionId, outputSink);
      }

      /// <summary>
      /// Runs once after every connection has finished, so a name or Id is reported only if no
      /// server returned it.
      /// </summary>
      protected override void EndProcessingErrorHandled()
      {
         if (Name != null)
         {
            // ReSharper disable once AssignNullToNotNullAttribute
            _outputHelper.ReportErrorIfNotFound(Name);
         }

         if (Id != null)
         {
            // Ids are matched against the Id property of the output objects rather than the
            // default name match.
            _outputHelper.ReportErrorIfNotFound(Id, typeof (VIObject).GetProperty("Id"));
         }

         base.EndProcessingErrorHandled();
      }
      #endregion

      /// <summary>
      /// One instance runs per server connection and writes its results to the shared thread-safe
      /// sink.
      /// </summary>
      public class GetSpbmStoragePolicyWorker : StorageCmdletWorker
      {
         private readonly string _parameterSetName;
         private readonly string[] _profileId;
         private readonly bool _resource;
         private readonly bool _requirement;
         private readonly string[] _name;
         private readonly string[] _namespace;
         private readonly SpbmCapability[] _capability;
         private readonly Tag[] _tag;


         ///<summary>
         /// This constructor is for the work to be done on a thread.
         ///</summary>
         public GetSpbmStoragePolicyWorker(string parameterSetName,string[] profileId, bool isResource, bool isRequirement, string[] name, string[] nameSpace, SpbmCapability[] capability, Tag[] tag, List<VIObjectCoreInterop> moList , string connectionId, ThreadSafeList outputSink)
            : base (outputSink, connectionId, moList)
         {
            _parameterSetName = parameterSetName;
            _profileId = profileId;
            _resource = isResource;
            _requirement = isRequirement;
            _name = name;
            _namespace = nameSpace;
            _capability = capability;
            _tag = tag;
         }

         protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
         {
            try
            {
               IEnumerable<SpbmStoragePolicyInterop> result;

               // The parameter set name decides the query: an Id lookup, or a filter on the policy
               // values.
               if (_parameterSetName == "StoragePolicyId")
               {
                  // get policy ids from server
                  var storagePolicyIds = Client.SpbmProfileService.GetStoragePolicyId(null);

                  var searchProfileIds = new List<string>();
                  foreach (var policyId in storagePolicyIds)
                  {
                     // Only Ids the server actually has are requested, so unknown Ids never reach
                     // GetStoragePolicyById; they are reported as not found at the end of
                     // processing instead. For example, asking for Ids a and b when the server
                     // holds only b requests just b.
                     if (Array.Exists(_profileId, p => p == policyId))
                     {
                        searchProfileIds.Add(policyId);
                     }
                  }

                  result = Client.SpbmProfileService.GetStoragePolicyById(searchProfileIds.ToArray());
               }
               else
               {
                  result = Client.SpbmProfileService.GetStoragePolicy(_requirement, _resource, _name, _namespace, _capability, _tag);
               }

               // A null result means nothing was found and writes no output.
               if (result != null)
               {
                  foreach (var spbmStorageProfile in result)
                     WriteOutput(spbmStorageProfile);
               }
            }
            catch (VimException e)
            {
               // A server error is passed to the error service so that one failing connection does
               // not stop the others.
               CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }

            // No server tasks are started, so there is nothing to wait on.
            return null;
         }
      }
   }
}
