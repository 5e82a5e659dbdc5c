/*
 * Fixed pair of an optional update time and a version string, both set once by the constructor and
 * read back unchanged; either may be null.
 */
using System;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService
{
   public class VsanFileServiceOvfInfoImpl : VsanFileServiceOvfInfoInterop
   {
      public VsanFileServiceOvfInfoImpl(DateTime? updateTime, String version)
      {
         this.UpdateTime = updateTime;
         this.Version = version;
      }

      #region IVsanFileServiceOvfInfo Members

      public DateTime? UpdateTime { get; private set; }

      public String Version { get; private set; }

      #endregion
   }
}
