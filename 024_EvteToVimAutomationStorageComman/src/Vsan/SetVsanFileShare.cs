/*
 * Modifies one or more vSAN file shares: name, quotas, storage policy, labels and network
 * permissions. The shares and an optional storage policy are gathered into one object list, and
 * the label and rename arguments are validated. DoWork splits the received objects back into the
 * policy and the shares, and keeps only the shares approved by ShouldProcess. It sends all of
 * those to the service in a single call. Quotas are held in nullable fields so the call can tell
 * an omitted quota from one set to zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.ViCore.Types.V1;
using Res = EvteTo.VimAutomation.Storage.Commands.Resources.Strings;
using ErrorHandling = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   
   [Cmdlet(VerbsCommon.Set,
           "VsanFileShare",
           DefaultParameterSetName = DEFAULT_PARAMETER_SET,
           SupportsShouldProcess = true,
           ConfirmImpact = ConfirmImpact.Medium)]
   [OutputType(typeof(VsanFileShare))]
   public class SetVsanFileShare : StorageCmdletBase
   {
      /// <summary>
      /// These stay null until the parameter is bound. The public getters report 0 when unset, but
      /// DoWork passes the fields themselves. So an omitted quota reaches the service as null,
      /// while an explicit 0 is passed as 0.
      /// </summary>
      private decimal? _softQuotaGB;
      private decimal? _hardQuotaGB;

      [Parameter]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }

      [Parameter]
      public  decimal  SoftQuotaGB
      {
         get { return _softQuotaGB ?? default(decimal); }
         set { _softQuotaGB = value; }
      }

      [Parameter()]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = true)]
      [ValidateNotNull]
      public SpbmStoragePolicy StoragePolicy { get; set; }

      [Parameter(ValueFromPipeline = true, Position = 0)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileShare))]
      public VsanFileShare[] FileShare { get; set; }

      [Parameter()]
      public  decimal  HardQuotaGB
      {
         get { return _hardQuotaGB ?? default(decimal); }
         set { _hardQuotaGB = value; }
      }

      [Parameter]
      [ValidateNotNullOrEmpty]
      public Hashtable SetLabel { get; set; }

      [Parameter()]
      [ValidateNotNullOrEmpty]
      public VsanFileShareNetworkPermission[] FileShareNetworkPermission { get; set; }

      [Parameter]
      [ValidateNotNullOrEmpty]
      public string[] RemoveLabel { get; set; }

      [Parameter]
      public SwitchParameter Force { get; set; }

      [Parameter]
      [ValidateNotNullOrEmpty]
      [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
      public VIServer[] Server { get; set; }

      #region abstract methods implementation

      /// <summary>
      /// The storage policy goes into the same list as the shares. The label joins the names that
      /// were given, e.g. "FileShare, StoragePolicy".
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out String
         parameterName, out Boolean isServerParameterObnOnly)
      {
         var tempMoList = new List<VIObjectCoreInterop>();
         var tempParamName = new List<String>();

         if (FileShare != null)
         {
            tempMoList.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileShare));
            tempParamName.Add("FileShare");
         }  
      
         if (StoragePolicy != null)
         {
            tempMoList.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy));
            tempParamName.Add("StoragePolicy");
         }

         if (tempMoList.Count > 0)
         {
            moList = tempMoList;
            parameterName = string.Join(", ", tempParamName.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = true;
      }

      protected override bool TryValidateParameterListEx_OnProcessRecord()
      {
         // A hashtable passed to this string array binds as a single entry equal to its type name,
         // "System.Collections.Hashtable". That input is rejected as an invalid RemoveLabel
         // argument.
         if (RemoveLabel?.Length == 1 && RemoveLabel[0] == typeof(Hashtable).ToString())
         {
            throw new ParameterBindingException(Res.Vsan_SetVsanFileShare_InvalidRemoveLabelParameter);
         }

         // Without a new name, no further check is needed.
         if (string.IsNullOrEmpty(Name))
         {
            return true;
         }

         // A new name may go to at most one share per cluster, keyed by cluster Uid. Shares in
         // clusters A and B pass, but two shares in cluster A throw, with cluster A named in the
         // error.
         var clusterIdsHash = new HashSet<string>(); 
         foreach (var fileShare in FileShare)
         {
            var clusterId = fileShare.FileServiceDomain.Cluster.Uid;

            if (clusterIdsHash.Contains(clusterId))
            {
               throw new ParameterBindingException(string.Format(Res.Vsan_SetVsanFileShare_InvalidNameWithMultipleFileShare, fileShare.FileServiceDomain.Cluster.Name));
            }

            clusterIdsHash.Add(clusterId);
         }

         return true;
      }

      protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
      {
         var fileShares = new List<VsanFileShareInterop>();
         SpbmStoragePolicyInterop storagePolicy = null;

         // If more than one storage policy were present, the last one seen would win. Objects of
         // other types are ignored.
         foreach (var obj in moList)
         {
            if (obj is SpbmStoragePolicyInterop)
            {
               storagePolicy = obj as SpbmStoragePolicyInterop;
            }
            else if (obj is VsanFileShareInterop)
            {
               fileShares.Add(obj as VsanFileShareInterop);
            }         

         }

         var localVsanFileShareInteropObjList = new List<VsanFileShareInterop>();
         foreach (var vsanFileShare in fileShares)
         {
            // Declined shares are left out, and the rest are gathered so that one service call
            // handles them all. If every share is declined, an empty array is still sent.
            if(ShouldProcess(vsanFileShare.Name, string.Format(Res.Vsan_SetVsanFileShare_DoWork_Action, vsanFileShare.FileServiceDomain.Name))) 
            {
               localVsanFileShareInteropObjList.Add(vsanFileShare);
            }
         }

         // The service call returns the task list directly. On a VimException the error service
         // handles the fault and null is returned instead.
         try
         {
            return client.VsanService.SetVsanFileShare(localVsanFileShareInteropObjList.ToArray(), FileShareNetworkPermission, SetLabel, Name, storagePolicy, _hardQuotaGB, _softQuotaGB, RemoveLabel, Force.ToBool()); 
         }
         catch (ErrorHandling.VimException.VimException ex)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }

         return null;
      }

      #endregion
      //Used for unit-testings
      public void WriteOutput(Object obj)
      {   
         WriteObject(obj); 
      }
   }
}
