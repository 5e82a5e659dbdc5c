/*
 * A mutable holder for one UI request: the warning text, plus a flag that is true when the UI must
 * ask for an action and false when it only shows the warning. The mediator creates one instance
 * and reuses it.
 */
using EvteTo.VimAutomation.ViCore.Interop.V1.Certificate;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public class InvalidCertificateUiEventRequest
      : IInvalidCertificateUiEventRequest
   {
      private bool _promptInvalidCertificateAction;
      private string _warning;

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
   }
}
