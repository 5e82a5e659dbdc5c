/*
 * Defines the items a cmdlet worker puts in its sink, each carrying the connection id it came
 * from. OutputWrapper holds an ordinary result, TaskWrapper a task and ExceptionWrapper an error.
 * The static Wrap methods each turn a sequence into a list of wrappers in the same order.
 * CredentialPromptRequest carries a credential type, settable user and password, and an event to
 * signal once the prompt is answered.
 */
using System;
using System.Collections.Generic;
using System.Security;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using ThreadState = System.Threading.ThreadState;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   /// <summary>
   /// Represents cmdlet worker outputs. Objects of this type should be used when writing data in the sink.
   /// The cmdlet worker outputs are handled differently by <see cref="CmdletWorkerManager"/>
   /// </summary>
   public abstract class CmdletWorkerOutput
   {
      /// <summary>
      /// Set once in the constructor and may be null; subclasses can also read the protected field
      /// directly.
      /// </summary>
      public string ConnectionId
      {
         get { return _connectionId; }
      }

      protected readonly string _connectionId;

      protected CmdletWorkerOutput(string connectionId)
      {
         _connectionId = connectionId;
      }
   }

   public class OutputWrapper : CmdletWorkerOutput
   {
      public object OutputObject
      {
         get { return _output; }
      }

      private readonly object _output;

      public OutputWrapper(object output, string connectionId)
         : base(connectionId)
      {
         _output = output;
      }

      /// <summary>
      /// Makes one wrapper per item in enumeration order, so an empty sequence gives an empty list
      /// and a null sequence throws at the foreach.
      /// </summary>
      public static List<OutputWrapper> Wrap(IEnumerable<object> objectList, string connectionId)
      {
         var result = new List<OutputWrapper>();
         foreach (var o in objectList)
         {
            result.Add(new OutputWrapper(o, connectionId));
         }
         return result;
      }
   }

   public class TaskWrapper : CmdletWorkerOutput
   {
      public TaskInterop Task
      {
         get { return _task; }
      }

      private readonly TaskInterop _task;

      public TaskWrapper(TaskInterop task, string connectionId)
         : base(connectionId)
      {
         _task = task;
      }

      /// <summary>
      /// Like OutputWrapper.Wrap, keeps task order and shares one connection id across all the
      /// wrappers.
      /// </summary>
      public static List<TaskWrapper> Wrap(IEnumerable<TaskInterop> taskList, string connectionId)
      {
         var result = new List<TaskWrapper>();
         foreach (var t in taskList)
         {
            result.Add(new TaskWrapper(t, connectionId));
         }
         return result;
      }
   }

   public class ExceptionWrapper : CmdletWorkerOutput
   {
      private readonly Exception _ex;

      public ExceptionWrapper(Exception ex, string connectionId) : base(connectionId)
      {
         _ex = ex;
      }

      public Exception Exception
      {
         get { return _ex; }
      }

      public static List<ExceptionWrapper> Wrap(IEnumerable<Exception> exceptionList, string connectionId)
      {
         var result = new List<ExceptionWrapper>();
         foreach(var x in exceptionList)
         {
            result.Add(new ExceptionWrapper(x, connectionId));
         }
         return result;
      }
   }

   public class CredentialPromptRequest : CmdletWorkerOutput
   {
      /// <summary>
      /// User and Password, unlike the other members, can be set after construction, so the side
      /// that answers the prompt can fill them in.
      /// </summary>
      public string User {
         get { return _user;  }
         set { _user = value; }
      }

      public SecureString Password {
         get { return _password; }
         set { _password = value; }
      }

      public string CredentialType
      {
         get { return _credentialType; }
      }

      /// <summary>
      /// Starts unsignaled, so a thread waiting on it blocks until Set is called; each Set releases
      /// a single waiter.
      /// </summary>
      public System.Threading.AutoResetEvent PromptCompleted = new System.Threading.AutoResetEvent(false);

      private string _user;
      private SecureString _password;
      private readonly string _credentialType;

      /// <summary>
      /// User and password start out null until they are set.
      /// </summary>
      public CredentialPromptRequest(string connectionId, string credentialType) : base(connectionId)
      {
         _credentialType = credentialType;
      }
   }
}
