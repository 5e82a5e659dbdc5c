/*
 * Holds one Sms task's key, object and task references, timing, fault, progress, result and state,
 * all set once by the internal constructor and read through get-only properties, so an instance
 * does not change after it is built.
 */
using System;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Sms
{
   internal class SmsTaskImpl: SmsTaskInterop, SmsTask
   {
      private string _key;
      private string _objectMoRefId;
      /// <summary>
      /// DateTime is a value type, so this field cannot be null and always holds whatever value the
      /// caller passed in.
      /// </summary>
      private DateTime _completionTime;
      private DateTime _startTime;
      private VimException.MethodFault _error;
      private int _progress;
      private object _result;
      private string _state;
      private string _taskMoRefId;

      /// <summary>
      /// Each argument is stored as given, without checks, so null strings, a null error or a null
      /// result pass straight through to the properties.
      /// </summary>
      internal SmsTaskImpl(string key, string objectMoRefId, DateTime completionTime, DateTime startTime,
           VimException.MethodFault error, int progress, object result, String state, string taskMoRefId)
      {
          _key=key;
          _objectMoRefId=objectMoRefId;
          _completionTime=completionTime;
          _startTime=startTime;
          _error=error;
          _progress=progress;
          _result=result;
          _state=state;
          _taskMoRefId=taskMoRefId;
   }
   public string Key
   {
      get { return _key; }
   }

   public string ObjectMoRefId
   {
      get { return _objectMoRefId; }
   }

   public DateTime CompletionTime
   {
      get { return _completionTime; }
   }

   public DateTime StartTime
   {
      get { return _startTime; }
   }

   public VimException.MethodFault Error
   {
      get { return _error; }
   }

   public int Progress
   {
      get { return _progress; }
   }

   public object Result
   {
      get { return _result; }
   }

   public string State
   {
      get { return _state; }
   }

   public string TaskMoRefId
   {
      get { return _taskMoRefId; }
   }
}
}
