/*
 * Delivers deprecation warnings to a settable sink delegate and suppresses any message the sink
 * has already accepted. Warnings raised while no sink is set are queued, then flushed in order
 * when a sink is assigned. Every read and write of the queue and the accepted-message set happens
 * under one lock.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   public static class DeprecationWarningService
   {
      private static DeprecationWarningSink _warningSink;
      private static List<Pair<string, bool>> _delayedWarnings = new List<Pair<string, bool>>();

      /// <summary>
      /// Used as a set: its keys are the messages the sink accepted by returning true, and its
      /// values are unused.
      /// </summary>
      private static Dictionary<string, object> s_pastWarnings = new Dictionary<string, object>();
      private static object _lock = new object();

      public static DeprecationWarningSink WarningSink
      {
         get { return _warningSink; }
         set
         {
            lock (_lock)
            {
               _warningSink = value;
               if (_warningSink != null)
               {
                  // Spit out all of the old warnings.  Remember to log all of the
                  // warnings even if only some of them got through to the server.
                  while (_delayedWarnings.Count > 0)
                  {
                     // A queued message that was already accepted is skipped. A message the sink
                     // rejects is still removed from the queue and is not recorded, so a later
                     // SendWarning with the same text can try it again.
                     if (!s_pastWarnings.ContainsKey(_delayedWarnings[0].Left)
                         && _warningSink(_delayedWarnings[0].Left, _delayedWarnings[0].Right))
                     {
                        s_pastWarnings.Add(_delayedWarnings[0].Left, null);
                     }
                     _delayedWarnings.RemoveAt(0);
                  }
               }
            }
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void SendWarning(string message, bool onlyIfCalledFromPs)
      {
         lock (_lock)
         {
            // We will not log the same message multiple times.
            if (!s_pastWarnings.ContainsKey(message))
            {
               if (_warningSink != null)
               {
                  if (_warningSink(message, onlyIfCalledFromPs))
                  {
                     s_pastWarnings.Add(message, null);
                  }
               }
               else
               {
                  // Queued messages are not checked against each other, so duplicates can queue
                  // up. The flush loop's ContainsKey check drops the later copies once the first
                  // copy is accepted.
                  _delayedWarnings.Add(new Pair<string, bool>(message, onlyIfCalledFromPs));
               }
            }
         }
      }
   }
}
