/*
 * Records each VimException it is given and lets a caller-supplied ErrorHandler delegate decide
 * what ProcessError returns; Errors exposes the recorded list as a read-only view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   public class CustomErrorCallback : ErrorCallback
   {
      private readonly ErrorHandler _callback;
      private readonly List<VimException> _errors = new List<VimException>();

      public CustomErrorCallback(ErrorHandler callback)
      {
         if (callback == null)
         {
            throw new ArgumentNullException("callback");
         }
         _callback = callback;
      }

      /// <summary>
      /// A null error is neither recorded nor passed to the delegate and yields true. Otherwise the
      /// error is stored before the delegate runs, so it stays in Errors even if the delegate
      /// throws.
      /// </summary>
      public bool ProcessError(VimException error)
      {
         bool result = true;
         if (error != null)
         {
            _errors.Add(error);
            result = _callback(error);
         }
         return result;
      }

      public ReadOnlyCollection<VimException> Errors
      {
         get { return _errors.AsReadOnly(); }
      }
   }
}
