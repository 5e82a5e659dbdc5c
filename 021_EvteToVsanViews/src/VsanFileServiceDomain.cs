/*
 * Pairs a file service domain's Uuid string with its VsanFileServiceDomainConfig.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanFileServiceDomain : DynamicData {
      public System.String Uuid { get; set; }
      public VsanFileServiceDomainConfig Config { get; set; }
   }
}
