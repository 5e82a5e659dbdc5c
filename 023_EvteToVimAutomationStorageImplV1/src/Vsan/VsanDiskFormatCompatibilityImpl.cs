/*
 * Holds the result of a disk format compatibility check: the supported vSAN disk format version,
 * whether an update is supported, and the issues found. All three are fixed in the constructor and
 * returned unchanged.
 */
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan
{
   internal class VsanDiskFormatCompatibilityImpl : VsanDiskFormatCompatibilityInterop
   {

      private readonly bool _isUpdateSupported;
      private readonly int _supportedDiskformatVersion;
      /// <summary>
      /// The issues array is kept by reference, so later changes by the caller show through
      /// IssuesInUpdate.
      /// </summary>
      private readonly string[] _issuesInUpdate;
      internal VsanDiskFormatCompatibilityImpl(int supportedDiskformatVersion,
                                               bool isUpdateSupported,
                                               string[] issuesInUpdate)
      {
         _supportedDiskformatVersion = supportedDiskformatVersion;
         _isUpdateSupported = isUpdateSupported;
         _issuesInUpdate = issuesInUpdate;
      }

      public bool IsUpdateSupported => _isUpdateSupported;

      public int SupportedVsanDiskFormatVersion => _supportedDiskformatVersion;

      public string[] IssuesInUpdate => _issuesInUpdate;
   }
}
