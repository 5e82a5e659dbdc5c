/*
 * Runs a subclass's DoWork on a dedicated background thread and stores its result and errors for
 * the caller. Callers invoke Start, then Wait. Result and ExceptionList are assigned only when the
 * thread procedure ends, so reading them before Wait returns may give default values. Errors come
 * from three sources: those collected by an error callback active during DoWork, a thrown
 * VimException, and any other exception wrapped as a critical VimException.
 */
using System.Collections.Generic;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public abstract class ThreadWorker<T>
   {
      private readonly Thread _workerThread;
      private volatile object _result;
      private volatile List<VimException> _exceptionList;

      public List<VimException> ExceptionList
      {
         get { return _exceptionList; }
         private set { _exceptionList = value; }
      }

      public T Result
      {
         get { return (T) _result; }
         private set { _result = value; }
      }

      protected ThreadWorker(string workerName)
      {
         // The thread's stack is capped at 1024*1024*1 = 1,048,576 bytes. As a background thread,
         // it does not keep the process alive.
         _workerThread = new Thread(ThreadProcedure, 1024*1024*1) {Name = workerName, IsBackground = true};
      }

      protected abstract T DoWork();

      public void Start()
      {
         _workerThread.Start();
      }

      public void Wait()
      {
         _workerThread.Join();
      }

      private void ThreadProcedure()
      {
         var defaultErrorCallback = new StandardErrorCallback().SetCollectedType(typeof (System.Exception));
         var result = default(T);
         var exceptionList = new List<VimException>();
         try
         {
            using (new ErrorCallbackScope(defaultErrorCallback))
            {
               result = DoWork();
            }

            // Reached only when DoWork returns normally; if it throws, the errors collected before
            // the exception are not added.
            if (defaultErrorCallback.CollectedErrors != null)
            {
               exceptionList.AddRange(defaultErrorCallback.CollectedErrors);
            }
         }
         catch (VimException viEx)
         {
            exceptionList.Add(viEx);
         }
         catch (System.Exception ex)
         {
            var unknownEx = new VimException(
               "SdkUtil10_ThreadWorker_ThreadProcedure_UnknownError",
               ErrorCategory.NotSpecified,
               ex.Message,
               VimExceptionSeverity.Critical,
               null,
               ex);

            exceptionList.Add(unknownEx);
         }

         // Assigned on every path, so after a failure Result holds default(T) and ExceptionList
         // holds the error.
         Result = result;
         ExceptionList = exceptionList;
      }
   }
}
