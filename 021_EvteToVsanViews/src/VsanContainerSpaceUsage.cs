/*
 * Holds one container's identifier with its space summaries grouped by object type, plus an enum
 * of container kinds.
 */
using System;
using System.Xml.Serialization;

namespace EvteTo.Vsan.Views
{
   public enum VsanObjectContainerType {
      /// <summary>
      /// As the first member this equals zero, so an unset enum value reads as this.
      /// </summary>
      VsanObjectContainerType_Unknown,
      VM,
   }

   public class VsanContainerSpaceUsage : EvteTo.Vim.DynamicData
   {
      public String ContainerId { get; set; }
      public VsanObjectSpaceSummary[] SpaceUsageByObjectType { get; set; }
   }
}
