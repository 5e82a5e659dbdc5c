/*
 * Pushes an ErrorCallback onto the core error service when constructed and pops the top callback
 * on Dispose. Scopes must therefore be disposed in the reverse order of their creation to keep the
 * callback stack consistent.
 */
using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   public class ErrorCallbackScope : IDisposable
   {
      private readonly ErrorCallback _callback;

      public ErrorCallbackScope(ErrorCallback errorCallback)
      {
         _callback = errorCallback;
         CoreServiceFactory.CoreService.ErrorService.PushCallback(errorCallback);
      }

      public void Dispose()
      {
         CoreServiceFactory.CoreService.ErrorService.PopCallback();
      }

      /// <summary>
      /// Returns a scope around a new StandardErrorCallback whose terminating type is set to
      /// Exception.
      /// </summary>
      public static ErrorCallbackScope CreateTerminatingScope()
      {
         return new ErrorCallbackScope(new StandardErrorCallback().SetTerminatingType(typeof(Exception)));
      }
   }
}
