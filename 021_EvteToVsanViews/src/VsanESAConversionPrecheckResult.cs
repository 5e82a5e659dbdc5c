using System;
using System.Linq;
using System.Collections.Generic;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Result of the prechecks performed for ESA conversion.
   ///</summary>
   public class VsanESAConversionPrecheckResult : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Results of the prechecks performed.
      ///</summary>
      public EvteTo.Vsan.Views.VsanEsaConversionPrecheckItem[] PreCheckResult { get; set; }
      ///<summary>
      ///Timestamp of when the prechecks were performed.
      ///</summary>
      public System.DateTime Timestamp { get; set; }
      ///<summary>
      ///Status of the precheck operation.
      ///</summary>
      public string Status { get; set; }
      ///<summary>
      ///Error messages from the precheck operation, in the case that a Localized Error Strings
      ///is not available.
      ///</summary>
      public EvteTo.Vim.LocalizableMessage[] Messages { get; set; }
      ///<summary>
      ///Recommended usable capacity preference resulting from the prechecks.
      ///</summary>
      public string RecommendedReplicaPreference { get; set; }
      ///<summary>
      ///Recommended Failures To Tolerate resulting from the prechecks.
      ///</summary>
      public Nullable<long> RecommendedHostFailuresToTolerate { get; set; }
      ///<summary>
      ///Recommended Sub Failures To Tolerate resulting from the prechecks.
      ///</summary>
      public Nullable<long> RecommendedSubFailuresToTolerate { get; set; }
      ///<summary>
      ///Recommended fault domain config when conversion is possible.
      ///</summary>
      public EvteTo.Vsan.Views.VsanFaultDomainResourceCheckResult[] FaultDomains { get; set; }
      ///<summary>
      ///Data to move calculated by health service.
      ///</summary>
      public Nullable<long> DataToMove { get; set; }
      ///<summary>
      ///Obj list that a deduplication datastore is referencing to.
      ///</summary>
      ///<remarks>
      ///List of objects that a deduplication datastore is referencing.
      ///Datastore UUID required.
      ///</remarks>
      public string[] ObjWithDedupDatastoreList { get; set; }
      ///<summary>
      ///Local object list on host.
      ///</summary>
      public string[] HostLocalObjList { get; set; }
      ///<summary>
      ///Can't convert to ZDOM obj list
      ///</summary>
      ///<remarks>
      ///List of objects that cannot be converted to Zero Domain (ZDOM).
      ///</remarks>
      public string[] ObjCannotConvertToZdomList { get; set; }
      ///<summary>
      ///Vsan usage
      ///</summary>
      ///<remarks>
      ///Vsan capacity usage without RAID overhead.
      ///</remarks>
      public Nullable<long> CapUsageWithoutRaidOverhead { get; set; }
      ///<summary>
      ///Raid overhead before conversion
      ///</summary>
      ///<remarks>
      ///RAID configuration overhead before conversion.
      ///</remarks>
      public Nullable<long> RaidOverheadBeforeConversion { get; set; }
      ///<summary>
      ///Raid overhead after converstion
      ///</summary>
      ///<remarks>
      ///RAID configuration overhead after conversion.
      ///</remarks>
      public Nullable<long> RaidOverheadAfterConversion { get; set; }
   }
}
