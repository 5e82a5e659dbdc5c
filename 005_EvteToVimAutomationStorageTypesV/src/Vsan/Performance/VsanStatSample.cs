/*
 * One timestamped statistic for an entity: metric name, time, decimal value and unit string.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Performance
{
   public interface VsanStatSample
   {
      VIObjectCore Entity { get; }
      string Name { get; }
      DateTime Time { get; }
      decimal Value { get; }
      string Unit { get; }
   }
}
