/*
 * Runs one unit of cmdlet work on its own background thread and sends everything it produces to a
 * shared thread-safe sink, tagged with a connection id. RunWorker starts a thread on StartWork.
 * StartWork calls the subclass's DoWork with the managed-object list inside an error-callback
 * scope, then writes to the sink the returned tasks, any thrown exception and any errors the
 * callback collected. Every write goes through WriteOutput, which wraps plain objects and signals
 * the output event. The run ends by setting the completion event and writing a
 * CmdletWorkerFinished marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public abstract class CmdletWorker
   {
      [Obsolete("This event is should not be used. Use an output sink that can notify of produced outputs.")]
      public AutoResetEvent OutputReadyEvent
      {
         get { return _outputReadyEvent; }
      }

      [Obsolete("This event is not be used. The output sink recieves a CmdletWorkerFinished when the worker has " +
                "finished.")]
      public AutoResetEvent CompletedEvent
      {
         get { return _completedEvent; }
      }

      protected string ConnectionId
      {
         get { return _connectionId; }
      }

      /// <summary>
      /// Both events start unsignaled, and an AutoResetEvent resets itself after it releases one
      /// waiter.
      /// </summary>
      private readonly AutoResetEvent _completedEvent = new AutoResetEvent(false);
      private readonly AutoResetEvent _outputReadyEvent = new AutoResetEvent(false);
      /// <summary>
      /// Every output, error and the finish marker of this worker ends up in this sink, which a
      /// consumer on another thread reads.
      /// </summary>
      private readonly ThreadSafeList _outputSink;
      private readonly string _connectionId;
      private readonly List<VIObjectCoreInterop> _moList;

      public CmdletWorker(ThreadSafeList outputSink, string connectionId,
                          List<VIObjectCoreInterop> moList)
      {
         _outputSink = outputSink;
         _connectionId = connectionId;
         _moList = moList;
      }

      /// <summary>
      /// Runs on the worker thread, so exceptions it throws are caught by StartWork and written to
      /// the sink; returning null writes no tasks.
      /// </summary>
      protected abstract List<TaskInterop> DoWork(List<VIObjectCoreInterop> moList);

      /// <summary>
      /// Stores the outputs and notifies the <see cref="CmdletWorkerManager"/> if an output is ready to be processed
      /// </summary>
      protected void WriteOutput(object obj)
      {
         // Objects that are already CmdletWorkerOutput go in unchanged so they keep their own type
         // and connection id; anything else is wrapped.
         _outputSink.Add(obj is CmdletWorkerOutput
                            ? obj
                            : new OutputWrapper(obj, _connectionId));
         _outputReadyEvent.Set();
      }

      /// <summary>
      /// if enumerateCollection is set to true each item of the collection is wrapped with the OutputWrapper and is
      /// added to the sink separately.
      /// </summary>
      protected void WriteOutput(object obj, bool enumerateCollection)
      {
         if (enumerateCollection && obj is IEnumerable)
         {
            var outputList = new List<object>();
            foreach (var o in (IEnumerable)obj)
            {
               outputList.Add(o is CmdletWorkerOutput
                                 ? o
                                 : new OutputWrapper(o, _connectionId));
            }
            // The whole collection is added in a single AddRange call, and the event below is set
            // only once for it whatever the item count.
            _outputSink.AddRange(outputList);
         }
         else
         {
            _outputSink.Add(obj is CmdletWorkerOutput
                               ? obj
                               : new OutputWrapper(obj, _connectionId));
         }

         _outputReadyEvent.Set();
      }

      /// <summary>
      /// Main method executed by the thread:
      /// Invokes DoWork to perform the actual work
      /// Catches any exceptions and writes them in the sink
      /// Writes all the collected errors in the sink.
      /// Notifies the CmdletWorkerManger that the work of this worker is completed.
      /// </summary>
      /// <param name="obj"></param>
      public void StartWork(object obj)
      {
         // Collects errors of type Exception that are reported, rather than thrown, while DoWork
         // runs inside the scope below.
         var cb = new StandardErrorCallback().SetCollectedType(typeof(Exception));
         try
         {
            List<TaskInterop> resultTasks;
            using (new ErrorCallbackScope(cb))
            {
               resultTasks = DoWork(_moList);
            }

            if (resultTasks != null)
            {
               // Passing true puts each TaskWrapper into the sink as its own item; because they
               // are already CmdletWorkerOutput they are not wrapped again.
               WriteOutput(TaskWrapper.Wrap(resultTasks, _connectionId), true);
            }
         }
         catch (VimException vimEx)
         {
            WriteOutput(new ExceptionWrapper(vimEx, _connectionId));
         }
         catch (Exception ex)
         {
            WriteOutput(new ExceptionWrapper(ex, _connectionId));
         }
         finally
         {
            // Runs even after an exception, so errors collected before the failure still reach the
            // sink; UpcastList turns them into the Exception list that Wrap takes.
            if (cb.CollectedErrors != null)
            {
               WriteOutput(ExceptionWrapper.Wrap(
                  CommonUtil.UpcastList<VimException, Exception>(cb.CollectedErrors),
                  _connectionId),
                           true);
            }

            // Kept last so that the finish marker is written after all other output of this
            // worker.
            CompleteWorker();
         }
      }

      private void CompleteWorker()
      {
         // The event is set before the marker is written, so a thread waiting on it can wake
         // before the marker is in the sink.
         _completedEvent.Set();
         WriteOutput(new CmdletWorkerFinished(_connectionId, this));
      }

      public void RunWorker()
      {
         // The second argument caps the thread's stack at 1048576 bytes (1 MB); as a background
         // thread it does not keep the process alive, and a null connection id gets a fallback
         // name.
         var configThread = new Thread(StartWork, 1048576)
         {
            Name = string.Format("Cmdlet worker: {0}", _connectionId ?? "unknown connection"),
            IsBackground = true
         };
         configThread.Start();
      }
   }
}
