/*
 * Carries the warning text and a flag telling the UI to ask for an action (true) or only show the
 * warning (false); the mediator reuses one instance.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public class InvalidCertificateUiEventRequest : IInvalidCertificateUiEventRequest
   {
      public bool PromptInvalidCertificateAction
      {
         get { return _promptInvalidCertificateAction; }
         set { _promptInvalidCertificateAction = value; }
      }

      public string Warning
      {
         get { return _warning; }
         set { _warning = value; }
      }

      private bool _promptInvalidCertificateAction = false;
      private string _warning;
   }
}
