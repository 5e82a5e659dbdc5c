/*
 * Keeps a per-thread stack of error callbacks and hands each VimException to them, newest first.
 * If no callback accepts the exception, it throws UnhandledVimException. Callers push a callback
 * before work that may fail and pop it afterwards, so pushes and pops must pair up in order on the
 * same thread. It also marks an exception as a distributed terminating error by adding a key to
 * its Data dictionary.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.ErrorHandling
{
   class CoreErrorServiceImpl : CoreErrorServiceInterop
   {
      /// <summary>
      /// ThreadStatic gives each thread its own stack, and field initializers do not run per
      /// thread, which is why the getter creates the list lazily.
      /// </summary>
      [ThreadStatic]
      private static List<ErrorCallback> _callbackStack;

      private static List<ErrorCallback> CallbackStack
      {
         get
         {
            if (_callbackStack == null)
            {
               //initialize the callback stack with 5 nested commands, should be a good start
               _callbackStack = new List<ErrorCallback>(5);
            }
            return _callbackStack;
         }
      }

      public void PushCallback(ErrorCallback errorCallback)
      {
         CallbackStack.Add(errorCallback);
      }

      public ErrorCallback PopCallback()
      {
         // On an empty stack the indexer throws ArgumentOutOfRangeException, and PeekCallback
         // behaves the same way.
         ErrorCallback ret = CallbackStack[CallbackStack.Count - 1];
         CallbackStack.RemoveAt(CallbackStack.Count - 1);
         return ret;
      }

      public ErrorCallback PeekCallback()
      {
         return CallbackStack[CallbackStack.Count - 1];
      }

      public void ProcessError(VimException ex)
      {
         int i;
         // Example: with stack [A, B], B returns false and A returns true, so the loop breaks at i
         // = 0 and nothing is thrown. If no callback returns true, or the stack is empty, i ends
         // at -1.
         for (i = CallbackStack.Count - 1; i >= 0; i--)
         {
            if (CallbackStack[i].ProcessError(ex))
            {
               break;
            }
         }
         if (i < 0)
         {
            throw new UnhandledVimException(ex);
         }
      }

      public void ProcessErrorEnsureNonTerminating(VimException ex)
      {
         try
         {
            ProcessError(ex);
         }
         catch
         {
            throw new ApplicationException("An error was supposed to be handled in NT way but resulted in exceptionLikely change of behavior caused by transition to callback stack!", ex);
         }
      }

      private const string IsDistributedTerminatingErrorKey = "IsDistributedTerminatingError";

      public bool IsDistributedTerminatingError(Exception ex)
      {
         if (ex == null)
         {
            throw new ArgumentNullException("ex");
         }

         return ex.GetType().FullName == "System.Management.Automation.PipelineStoppedException"
            || ex.Data.Contains(IsDistributedTerminatingErrorKey);
      }

      public void SetDistributedTerminatingError(Exception ex, bool isDistributed)
      {
         if (ex == null)
         {
            throw new ArgumentNullException("ex");
         }

         if (isDistributed)
         {
            // Only the presence of the key is checked, so the stored value can be null.
            ex.Data[IsDistributedTerminatingErrorKey] = null;
         }
         else
         {
            ex.Data.Remove(IsDistributedTerminatingErrorKey);
         }
      }
   }
}
