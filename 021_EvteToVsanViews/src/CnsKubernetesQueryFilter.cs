/*
 * Adds four string-array criteria to the inherited CnsQueryFilter fields, so one instance carries
 * both the general and the namespace, pod, PVC and PV filters.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsKubernetesQueryFilter : CnsQueryFilter {
      public System.String[] Namespaces { get; set; }
      public System.String[] PodNames { get; set; }
      public System.String[] PvcNames { get; set; }
      public System.String[] PvNames { get; set; }
   }
}
