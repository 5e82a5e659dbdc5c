/*
 * Carries a rolled-up compliance result for one vSphere object: the oldest check time, an overall
 * status string, a profile-mismatch flag and an array of SpbmEntityConfiguration values. The
 * internal constructor stores all five values unchanged. Getter-only properties expose them
 * through both the interop and public interfaces.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using VimTypeWrapper = EvteTo.VimAutomation.Sdk.Types.V1.VIObject;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class RollupComplianceResultImpl :
      RollupComplianceResultInterop, RollupComplianceResult
   {
      private VimTypeWrapper _entity;
      /// <summary>
      /// DateTime is a value type, so this holds a copy, and its Kind stays as passed in, with no
      /// conversion to UTC or local time.
      /// </summary>
      private System.DateTime _oldestCheckTime;
      /// <summary>
      /// This is free text, and nothing limits it to known values; it may be null.
      /// </summary>
      private string _overallComplianceStatus;
      private bool _profileMismatch;
      private SpbmEntityConfiguration[] _result;

      internal RollupComplianceResultImpl(
         VimTypeWrapper entity,
         System.DateTime oldestCheckTime,
         string overallComplianceStatus,
         bool profileMismatch,
         SpbmEntityConfiguration[] result)
      {
         _entity = entity;
         _oldestCheckTime = oldestCheckTime;
         _overallComplianceStatus = overallComplianceStatus;
         _profileMismatch = profileMismatch;
         _result = result;
      }

      public VimTypeWrapper Entity
      {
         get
         {
            return _entity;
         }
      }

      public System.DateTime OldestCheckTime
      {
         get
         {
            return _oldestCheckTime;
         }
      }

      public string OverallComplianceStatus
      {
         get
         {
            return _overallComplianceStatus;
         }
      }

      public bool ProfileMismatch
      {
         get
         {
            return _profileMismatch;
         }
      }

      public SpbmEntityConfiguration[] Result
      {
         get
         {
            // The stored array is returned as is, so every caller shares it and can alter its
            // elements.
            return _result;
         }
      }
   }
}
