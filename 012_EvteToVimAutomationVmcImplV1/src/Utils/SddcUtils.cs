/*
 * Maps the host-type enum to the instance type strings the API expects, for example
 * VmcHostTypeEnum.I3enMetal becomes "i3en.metal".
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Utils
{
   internal static class SddcUtils
   {
      internal static String ToApiHostType(this VmcHostTypeEnum? hostType)
      {
          String apiHostType = null;

          // A null host type returns null. A value missing from HostTypeEnum makes the indexer
          // throw KeyNotFoundException.
          if (hostType != null)
          {
              apiHostType = HostTypeEnum[hostType.GetValueOrDefault()];
          }

          return apiHostType;
      }

      private static readonly Dictionary<VmcHostTypeEnum, String> HostTypeEnum = new Dictionary<VmcHostTypeEnum, String>()
      {
         { VmcHostTypeEnum.I3Metal, "i3.metal" },
         { VmcHostTypeEnum.I3enMetal, "i3en.metal" },
         { VmcHostTypeEnum.I4iMetal, "i4i.metal" }
      };
   }
}
