/*
 * Exposes the current DateTime through an interface, so implementations choose the clock.
 */
using System;

namespace EvteTo.VimAutomation.Common.Util10.Util
{
   public interface IDateTimeProvider
   {
      DateTime Now { get; }
   }
}
