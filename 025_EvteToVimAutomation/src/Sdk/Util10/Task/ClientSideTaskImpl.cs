/*
 * Runs a piece of client-side work on its own thread and exposes it as a task with state,
 * progress, result and errors. Run sets the start time and the Running state, starts the thread
 * and registers the task with the task service. The thread may first wait for a server-side task,
 * which feeds progress and its converted result through ServerSideTaskProgressCallback. It then
 * calls the completion callback, whose return value becomes Result. Each outcome the thread
 * handles ends in SetTaskCompletion, which stamps the finish time and sets progress to 100.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;

namespace EvteTo.VimAutomation.Sdk.Util10.Task
{
   public class ClientSideTaskImpl : ClientSideTask
   {
      protected TaskCompletedCallback _callBack;
      protected volatile object _clientSideResult;
      protected TaskInterop _serverSideTask;

      /// <summary>
      /// This callback sits at the bottom of the error-callback stack for the task's run. The
      /// errors it collects are exposed through NonTerminatingErrorList.
      /// </summary>
      protected StandardErrorCallback _bottomErrorCallback = new StandardErrorCallback(null).SetCollectedType(
         typeof (Exception));

      protected volatile TaskState _state;
      protected volatile float _percentComplete;
      protected DateTime _startTime;
      protected DateTime? _finishTime;
      protected Exception _terminatingError;

      protected readonly string _uid;
      /// <summary>
      /// The share of overall progress given to the server-side task. With the default of 0.5, a
      /// server task at 60% shows as 30%, and the jump to 100 happens only in SetTaskCompletion.
      /// </summary>
      protected readonly double _serverSideTaskProgressWeight = 0.5;

      protected string _description;
      private string _name;

      protected ClientSideTaskImpl(string name, string description, TaskInterop task, double? serverSideTaskProgressWeight, TaskCompletedCallback callback)
      {
         _name = name;
         _description = description;
         _serverSideTask = task;
         _callBack = callback;
         _finishTime = null;
         // The uid is a DN under the local root with a ClientSideTask RDN whose value is a new
         // Guid, so each task gets a distinct Id.
         _uid = DistinguishedName.AppendRdn(DistinguishedName.LocalRootDn, "ClientSideTask", Guid.NewGuid().ToString());
         // A null weight keeps the 0.5 default.
         if (serverSideTaskProgressWeight != null )
         {
            _serverSideTaskProgressWeight = serverSideTaskProgressWeight.Value;
         }
      }

      /// <summary>
      /// This constructor is for tasks with no server-side part. No server task is set, and the
      /// weight stays at its default, which only ServerSideTaskProgressCallback reads.
      /// </summary>
      protected ClientSideTaskImpl(string name, string description, TaskCompletedCallback callback)
      {
         _name = name;
         _description = description;
         _callBack = callback;
         _finishTime = null;
         _uid = DistinguishedName.AppendRdn(DistinguishedName.LocalRootDn, "ClientSideTask", Guid.NewGuid().ToString());
      }

      /// <summary>
      /// Both factories construct the task and start it immediately, so the returned instance is
      /// already Running and registered.
      /// </summary>
      public static ClientSideTaskImpl Run(string name, TaskInterop task, double? serverSideTaskProgressWeight, TaskCompletedCallback callback)
      {
         ClientSideTaskImpl newClientSubTask = new ClientSideTaskImpl(name, null, task, serverSideTaskProgressWeight,  callback);
         newClientSubTask.Run();
         return newClientSubTask;
      }

      public static ClientSideTaskImpl Run(string name, string description, TaskCompletedCallback callback)
      {
         ClientSideTaskImpl newClientSubTask = new ClientSideTaskImpl(name, description, callback);
         newClientSubTask.Run();
         return newClientSubTask;
      }

      protected virtual void Run()
      {
         _startTime = DateTime.Now;
         _state = TaskState.Running;
         // The worker thread gets a 1 MB stack (1024*1024 bytes) and a name built from the task
         // name, or from "unknown" when no name was given.
         Thread queuedThread = new Thread(ThreadProc, 1024*1024)
                                  {
                                     Name = string.Format("Client side task: {0}", _name ?? "unknown")
                                  };
         queuedThread.Start();
         // Registration happens after Start, so the thread may already be running, or even
         // finished, when the task service first sees the task.
         CoreServiceFactory.CoreService.TaskService.RegisterClientSideTask(this);
      }

      public string Id
      {
         get { return DistinguishedName.GetRdnValue(_uid); }
      }

      public virtual bool IsCancelable
      {
         get { return false; }
      }

      public object Result
      {
         get { return _clientSideResult; }
      }

      public string Name
      {
         // Falls back to the server task's name when no name was given, and then to an empty
         // string.
         get { return _name ?? (_serverSideTask != null ? _serverSideTask.Name : ""); }
      }

      public string Description
      {
         // A server task's description takes precedence over the one passed to the constructor.
         get { return _serverSideTask != null ? _serverSideTask.Description : _description; }
      }

      public TaskState State
      {
         get { return _state; }
      }

      public float PercentComplete
      {
         get { return _percentComplete; }
         internal set { _percentComplete = value; }
      }

      public DateTime StartTime
      {
         get { return _startTime; }
      }

      public DateTime? FinishTime
      {
         get { return _finishTime; }
      }

      public string ObjectId
      {
         get { return null; }
      }

      public string Uid
      {
         get { return _uid; }
      }

      public virtual void Cancel()
      {
         throw new NotSupportedException();
      }

      public void SetPercentComplete(float percentComplete)
      {
         _percentComplete = percentComplete;
      }

      protected virtual void ThreadProc(object obj)
      {
         try
         {
            // The task stores itself in a named data slot keyed by the current managed thread id,
            // so code running on this thread can find its task. An existing slot with that name is
            // reused.
            LocalDataStoreSlot taskThreadKey = Thread.GetNamedDataSlot(Thread.CurrentThread.ManagedThreadId.ToString());
            if (taskThreadKey == null)
            {
               taskThreadKey = Thread.AllocateNamedDataSlot(Thread.CurrentThread.ManagedThreadId.ToString());
            }
            Thread.SetData(taskThreadKey, this);

            using (new ErrorCallbackScope(_bottomErrorCallback))
            {
               try
               {
                  // Wait the server side task (if any)
                  if (_serverSideTask != null)
                  {
                     // During the wait, the callback on top of the error service is one with
                     // Exception as its terminating type, not the collecting bottom callback.
                     using (
                        new ErrorCallbackScope(
                           new StandardErrorCallback().SetTerminatingType(typeof (Exception))))
                     {
                        CoreServiceFactory.CoreService.TaskService.WaitForTask(new[] {_serverSideTask},
                                                                            ServerSideTaskProgressCallback);
                     }

                     // Prepare the client task result and call callback.
                     object serverSideTaskResult = _clientSideResult;
                     _clientSideResult = _callBack(this, serverSideTaskResult);
                  }
                  else
                  {
                     // We have only client side task.
                     _clientSideResult = _callBack(this, null);
                  }
                  // Result is assigned before the state changes to Success, so a reader who sees
                  // Success also sees the result.
                  SetTaskCompletion(TaskState.Success);
               }
               catch (VimException vimException)
               {
                  // A VimException becomes the terminating error unchanged.
                  SetTaskCompletion(vimException);
               }
               catch (Exception ex)
               {
                  // Other exceptions go through ConvertServerSideException only when a server task
                  // exists and a connection DN can be derived from its Uid. The base
                  // implementation returns the exception as it is, so any conversion is left to
                  // subclasses.
                  if (_serverSideTask != null)
                  {
                     string connectionDn =
                        DistinguishedName.GetConnectionDn(_serverSideTask.Uid);
                     if (connectionDn != null)
                     {
                        ex = ConvertServerSideException("Client20_ClientSideTaskImpl_ThreadProc_UnhandledException",
                                                        ErrorCategory.InvalidOperation,
                                                        ex, connectionDn);
                     }
                  }
                  SetTaskCompletion(ex);
               }
            }
         }
         catch (Exception threadEx) // We want to save all exceptions from this point
         {
            // Catches failures outside the inner handlers, such as in the data-slot setup or in
            // pushing the bottom error scope, so these also end the task in the Error state.
            SetTaskCompletion(threadEx);
         }
         finally
         {
            // Clears the task's reference to the callback after the run, whatever the outcome.
            _callBack = null;
         }
      }

      protected virtual Exception ConvertServerSideException(string errorId, ErrorCategory errorCategory, Exception ex, string connectionId)
      {
         return ex;
      }

      /// <summary>
      /// This is callback-function that is called by task service during the WaitForTask procedure of the server-side task.
      /// When the task ends, convertedResult is the server-side task converted result.
      /// We need to set Result of this (client) task to convertedResult, because convertedResult is passed
      /// to the task callback and will later be overwritten by the result of the task callback.
      /// The _state is changed in the Thread just after it is needed, not now, because otherwise the user will see
      /// the task finished, but still will not see any result.
      /// _percentComplete is changed normally in this function, because it may be changed by other thread too.
      /// </summary>
      /// <param name="serverSideTask">serverTask that is updated.</param>
      /// <param name="serverSideTaskConvertedResult">result of serverTask execution (converted already). This may be
      /// VimException in case of error reading the task.</param>
      /// <param name="writeResultToScreen">if this parameter is true and the server task failed, VimException results
      /// are passed to error service and other exceptions are thrown.</param>
      protected virtual void ServerSideTaskProgressCallback(Types.V1.Task serverSideTask,
                                                            object serverSideTaskConvertedResult,
                                                            bool writeResultToScreen)
      {
         if (serverSideTask.PercentComplete >= 100f)
         {
            _clientSideResult = serverSideTaskConvertedResult;
         }

         // Progress is only scaled, with no offset added, so the client-side callback's own work
         // shows up only when completion sets 100.
         _percentComplete = (float) (serverSideTask.PercentComplete*_serverSideTaskProgressWeight);

         if (writeResultToScreen && serverSideTask.State == TaskState.Error)
         {
            if (serverSideTaskConvertedResult is VimException)
            {
               VimException vimException = (VimException) serverSideTaskConvertedResult;
               CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
            else
            {
               // Results that are not a VimException are thrown from inside this callback, which
               // runs during WaitForTask.
               throw (Exception) serverSideTaskConvertedResult;
            }
         }
      }

      /// <summary>
      /// The error is recorded before the state is set to Error, so TerminatingError is already
      /// available once State reads Error.
      /// </summary>
      private void SetTaskCompletion(Exception error)
      {
         _terminatingError = error;
         SetTaskCompletion(TaskState.Error);
      }

      protected virtual void SetTaskCompletion(TaskState state)
      {
         // Every completion, whether it succeeded or failed, forces progress to 100 regardless of
         // the weighted server progress.
         _state = state;
         _finishTime = DateTime.Now;
         _percentComplete = 100f;
      }

      public Exception TerminatingError
      {
         get { return _terminatingError; }
      }

      public ICollection<VimException> NonTerminatingErrorList
      {
         // Returns the errors gathered by the bottom callback, which was configured to collect
         // Exception types.
         get { return _bottomErrorCallback.CollectedErrors; }
      }

      /// <summary>
      /// The internal setter lets code in this assembly attach or replace the server task.
      /// ThreadProc reads it when the thread runs, so a change takes effect only if made before
      /// that.
      /// </summary>
      internal TaskInterop ServerSideTask
      {
         get { return _serverSideTask; }
         set { _serverSideTask = value; }
      }

      /// <summary>
      /// Conversion is a cast of this same instance, so T must be a type this task already
      /// implements; IsConvertableTo answers that same question.
      /// </summary>
      public T ConvertToVersion<T>()
      {
         return (T) (object) this;
      }

      public bool IsConvertableTo(Type toType)
      {
         return toType.IsInstanceOfType(this);
      }
   }
}
