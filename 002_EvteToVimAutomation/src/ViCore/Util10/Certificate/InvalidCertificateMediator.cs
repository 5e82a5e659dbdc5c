/*
 * Passes certificate warnings and prompts from a validating thread to a UI thread, and carries the
 * answer back, using four auto-reset events. The validating side calls
 * PromptInvalidCertificateAction or WriteValidationWarning, which sets Warning on the shared
 * request, signals, and blocks until the matching Report method runs. The UI side polls with
 * PollForRequest, which waits up to TimeoutMs for either signal. It returns the shared request
 * flagged as a prompt or a warning, or null on timeout. There is only one request object, so each
 * call overwrites the previous Warning.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;
using EvteTo.VimAutomation.ViCore.Types.V1;
using System.Threading;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public class InvalidCertificateMediator : IInvalidCertificateMediator
   {
      // ReSharper disable once InconsistentNaming
      private readonly AutoResetEvent _promptEvent = new AutoResetEvent(false);
      // ReSharper disable once InconsistentNaming
      private readonly AutoResetEvent _promptDoneEvent = new AutoResetEvent(false);
      // ReSharper disable once InconsistentNaming
      private readonly AutoResetEvent _warnEvent = new AutoResetEvent(false);
      // ReSharper disable once InconsistentNaming
      private readonly AutoResetEvent _warnDoneEvent = new AutoResetEvent(false);

      // ReSharper disable once InconsistentNaming
      private int _timeoutMs;
      private PromptAction _invalidCertificateAction;
      private IInvalidCertificateUiEventRequest _uiEventRequest;

      public IInvalidCertificateUiEventRequest UiEventRequest
      {
         get { return _uiEventRequest; }
         private set { _uiEventRequest = value; }
      }

      public int TimeoutMs
      {
         get { return _timeoutMs; }
         private set{ _timeoutMs = value;}
      }

      public InvalidCertificateMediator(int timeoutMs)
      {
         UiEventRequest = new InvalidCertificateUiEventRequest();
         TimeoutMs = timeoutMs;
      }

      public IInvalidCertificateUiEventRequest PollForRequest()
      {

         // WaitAny returns the index of the signalled handle: 0 is the prompt and 1 is the
         // warning. If both are set, the lower index wins and the warning stays signalled for the
         // next poll.
         var eventId = WaitHandle.WaitAny(new WaitHandle[] { _promptEvent, _warnEvent },TimeoutMs);
         switch (eventId)
         {
            case WaitHandle.WaitTimeout:
               // No Events fired in time - bail out
               break;

            case 0:
               UiEventRequest.PromptInvalidCertificateAction = true;
               return UiEventRequest;

            case 1:
               UiEventRequest.PromptInvalidCertificateAction = false;
               return UiEventRequest;
         }

         return null;
      }



      public PromptAction PromptInvalidCertificateAction(string warningMessage)
      {
         UiEventRequest.Warning = warningMessage;
         _promptEvent.Set(); //Notify the mediator that we need user input for self signed certificate.
         // Waits with no timeout, so the caller stays blocked until ReportRequestCompleted runs.
         _promptDoneEvent.WaitOne(); //And wait until the mediator gives us user input
         return _invalidCertificateAction;
      }

      public void WriteValidationWarning(string warningMessage)
      {
         UiEventRequest.Warning = warningMessage;
         _warnEvent.Set();
         _warnDoneEvent.WaitOne();
      }

      public void ReportWriteWarningCompleted()
      {
         _warnDoneEvent.Set();
      }

      public void ReportRequestCompleted(PromptAction promptAction)
      {
         // Stored before the event is set, so the woken prompt thread reads this answer.
         _invalidCertificateAction = promptAction;
         _promptDoneEvent.Set();
      }
   }
}
