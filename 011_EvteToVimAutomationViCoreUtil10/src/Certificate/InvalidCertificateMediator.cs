/*
 * Passes invalid-certificate prompts and warnings from a worker thread to a UI thread that polls
 * for them. The worker calls PromptInvalidCertificateAction or WriteValidationWarning. Each stores
 * the message on one shared request object, signals the Prompt or Warn event, and blocks until the
 * matching Done event is set. The UI side calls PollForRequest, handles the request it gets back,
 * then calls ReportRequestCompleted or ReportWriteWarningCompleted to release the worker. The same
 * request object is reused for every call.
 */
using System.Threading;
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public class InvalidCertificateMediator
      : IInvalidCertificateMediator
   {
      /// <summary>
      /// Milliseconds that PollForRequest waits for a Prompt or Warn signal before it returns null.
      /// </summary>
      private int _timeoutMs;
      /// <summary>
      /// Indexed by the UiEventRequestType values, so slots 0 to 3 must stay in the same order as
      /// the enum members.
      /// </summary>
      private AutoResetEvent[] _uiEvents;
      /// <summary>
      /// Set by the UI side in ReportRequestCompleted and read by the blocked prompting thread once
      /// it wakes.
      /// </summary>
      private PromptAction _invalidCertificateAction;
      private IInvalidCertificateUiEventRequest _uiEventRequest;

      #region Properties

      public IInvalidCertificateUiEventRequest UiEventRequest
      {
         get { return _uiEventRequest; }
         private set { _uiEventRequest = value; }
      }

      public int TimeoutMs
      {
         get { return _timeoutMs; }
         private set { _timeoutMs = value; }
      }
      #endregion

      #region Event Enumerable

      /// <summary>
      /// The numeric values double as indexes into _uiEvents and as the index that
      /// WaitHandle.WaitAny returns.
      /// </summary>
      private enum UiEventRequestType:int
      {
         Prompt = 0,
         PromptDone = 1,
         Warn = 2,
         WarnDone = 3
      };

      #endregion

      public InvalidCertificateMediator(int timeoutMs)
      {
         _uiEventRequest = new InvalidCertificateUiEventRequest();
         this.TimeoutMs = timeoutMs;
         _uiEvents = new AutoResetEvent[4];
         _uiEvents[0] = new AutoResetEvent(false);
         _uiEvents[1] = new AutoResetEvent(false);
         _uiEvents[2] = new AutoResetEvent(false);
         _uiEvents[3] = new AutoResetEvent(false);
      }

      public IInvalidCertificateUiEventRequest PollForRequest()
      {
         // Returns the index of the signalled event, or WaitTimeout once TimeoutMs passes. Only
         // Prompt (0) and Warn (2) yield a request; a Done index or a timeout returns null.
         var signalledIndex = WaitHandle.WaitAny(_uiEvents, TimeoutMs);
         if (signalledIndex != WaitHandle.WaitTimeout)
         {
            var eventName = (UiEventRequestType)signalledIndex;
            switch (eventName)
            {
               case UiEventRequestType.Prompt:
                  // The flag is set here for prompts and cleared again for warn requests.
                  _uiEventRequest.PromptInvalidCertificateAction = true;
                  return _uiEventRequest;
               case UiEventRequestType.Warn:
                  _uiEventRequest.PromptInvalidCertificateAction = false;
                  return _uiEventRequest;
            }
         }
         return null;
      }

      public PromptAction PromptInvalidCertificateAction(string warningMessage)
      {
         _uiEventRequest.Warning = warningMessage;
         // Signals Prompt and then waits for PromptDone with no timeout, so this thread stays
         // blocked until ReportRequestCompleted runs.
         WaitHandle.SignalAndWait(_uiEvents[(int)UiEventRequestType.Prompt], _uiEvents[(int)UiEventRequestType.PromptDone]);

         return _invalidCertificateAction;
      }

      public void WriteValidationWarning(string warningMessage)
      {
         _uiEventRequest.Warning = warningMessage;
         // Signals Warn and then waits for WarnDone with no timeout, so the caller stays blocked
         // until ReportWriteWarningCompleted runs.
         WaitHandle.SignalAndWait(_uiEvents[(int)UiEventRequestType.Warn], _uiEvents[(int)UiEventRequestType.WarnDone]);
      }

      public void ReportWriteWarningCompleted()
      {
         _uiEvents[(int)UiEventRequestType.WarnDone].Set();
      }

      public void ReportRequestCompleted(PromptAction promptAction)
      {
         // The action is stored before PromptDone is set, so the woken prompting thread returns
         // this value.
         _invalidCertificateAction = promptAction;
         _uiEvents[(int)UiEventRequestType.PromptDone].Set();
      }
   }
}
