using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

using EvteTo.VimAutomation.Storage.Commands.Resources;


using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using VMF = EvteTo.VimAutomation.Sdk.Interop.V1.CoreServiceFactory;
using VSF = EvteTo.VimAutomation.Storage.Interop.V1.Service.StorageServiceFactory;

using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Vsan
{
   /// <summary>
   /// The Cmdlet for creating VsanFileShare
   /// </summary>
   [Cmdlet(VerbsCommon.New, "VsanFileShare",
      SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.Low, DefaultParameterSetName = "Default")]
   [OutputType(new[] { typeof(VsanFileShare) })]
   public class NewVsanFileShare : StorageCmdletBase
   {
      #region Public Properties
      // This parameter specifies  the HardQuota  to be set during the creation of the File Share.
      [Parameter()]
      public decimal HardQuotaGB
      {
         // The getter gives 0 when no value was set. DoWork passes the nullable field, so the
         // service can tell an unset quota apart from an explicit 0.
         get { return _hardQuotaGB.GetValueOrDefault(); }
         set { _hardQuotaGB = value; }
      }
      // This parameter specifies  the key value map that will be set during the creation of the File Share.
      [Parameter()]
      [ValidateNotNull()]
      public Hashtable Label { get; set; }
      // This parameter specifies  the name given while Creating the File share.
      [Parameter(Mandatory = true, Position = 0)]
      [ValidateNotNullOrEmpty]
      public string Name { get; set; }
      // This parameter specifies  the  Soft quota for the File Share.
      [Parameter()]
      public decimal SoftQuotaGB
      {
         get { return _softQuotaGB.GetValueOrDefault(); }
         set { _softQuotaGB = value; }
      }
      // This parameter specifies Vm Storage policy that will be set during creation of the File share.
      [Parameter()]
      [ValidateNotNull()]
      [ObnArgumentTransformation(typeof(SpbmStoragePolicy), Critical = true)]
      public SpbmStoragePolicy StoragePolicy { get; set; }
      // This parameter specifies FileShareNetworkPermission that  needs to be set.
      [Parameter()]
      [ValidateNotNullOrEmpty]
      public VsanFileShareNetworkPermission[] FileShareNetworkPermission { get; set; }
      // This parameter specifies the File service Domain Name on which the File share will be mounted.
      [Parameter(ValueFromPipeline = true)]
      [ViParameter(Mandatory = true)]
      [ObnArgumentTransformation(typeof(VsanFileServiceDomain))]
      [ValidateNotNull()]
      public VsanFileServiceDomain FileServiceDomain { get; set; }
      /// <summary>
      /// vCenter Server on which config will be set 
      /// </summary>
      [Parameter()]
      [ObnArgumentTransformation(typeof(ViCore.Types.V1.VIServer), Critical = true)]
      [ValidateNotNullOrEmpty]
      public ViCore.Types.V1.VIServer[] Server { get; set; }
      #endregion

      #region Overrides
      /// <summary>
      /// Gets a list of MoListGetter from the CmdletParameters
      /// </summary>
      protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList,
                                                          out string parameterName,
                                                          out bool isServerParameterObnOnly)
      {
         // Only the domain and the storage policy are resolved as managed objects. The other
         // parameters go to the service as values.
         var moListLocal = new List<VIObjectCoreInterop>();
         var parameterNameLocal = new List<string>();

         if (FileServiceDomain != null)
         {
            // The domain is added first, but DoWork matches entries by type, so the order of
            // entries in the list does not matter.
            moListLocal.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(FileServiceDomain));
            parameterNameLocal.Add("FileServiceDomain");
         }

         if (StoragePolicy != null)
         {
            moListLocal.Add(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StoragePolicy));
            parameterNameLocal.Add("StoragePolicy");
         }

         // Nulls are returned when neither object was bound, so both out values are always
         // assigned.
         if (moListLocal.Count > 0)
         {
            moList = moListLocal;
            parameterName = string.Join(", ", parameterNameLocal.ToArray());
         }
         else
         {
            moList = null;
            parameterName = null;
         }

         isServerParameterObnOnly = true;
      }

      /// <summary>
      /// Creates a File Share
      /// </summary>
      /// <param name="client">The storage client.</param>
      /// <param name="moList">The MoRefs for the objects.</param>
      protected override List<TaskInterop> DoWork(StorageClient client,
                                                 List<VIObjectCoreInterop> moList)
      {
         var tasks = new List<TaskInterop> { };

         VsanFileServiceDomainInterop fileServiceDomain = null;
         SpbmStoragePolicyInterop storagePolicy = null;

         // Each entry is sorted by its interop type. A type that matches neither is ignored, and a
         // later entry of the same type replaces an earlier one.
         foreach (var mo in moList)
         {
            if (mo is SpbmStoragePolicyInterop)
            {
               storagePolicy = mo as SpbmStoragePolicyInterop;
            }
            else if (mo is VsanFileServiceDomainInterop)
            {
               fileServiceDomain = mo as VsanFileServiceDomainInterop;
            }
         }
         try
         {
            // The prompt uses the bound parameter's Name. The call itself uses the domain object
            // resolved from moList.
            if (ShouldProcess(Name, string.Format(Strings.Vsan_NewVsanFileShare_DoWork_Action, FileServiceDomain.Name)))
            {
               // The nullable fields, not the properties, are passed, so quotas that were never
               // set reach the service as null instead of 0.
               tasks.Add(client.VsanService.NewVsanFileShare(fileServiceDomain, FileShareNetworkPermission, Label, Name, storagePolicy, _hardQuotaGB, _softQuotaGB));
            }
         }
         catch (VimException vimException)
         {
            // A VimException is reported through the error service, and the method returns the
            // tasks gathered so far.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

         }
         return tasks;
      }
        #endregion

        #region WriteObject()
        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }
        // These fields back the quota properties. They stay null until the user supplies a value.
        decimal? _softQuotaGB;
        decimal? _hardQuotaGB;
        #endregion
    }
}
