/*
 * Converts a WCF RuntimeFault fault with an empty message into a new one whose reason is the
 * detail's type name (e.g. "NotSupported"); otherwise returns null so the caller rethrows the
 * original.
 */
using System;
using System.ServiceModel;
using EvteTo.Binding.Ls2.Contract;

namespace EvteTo.Binding.Ls2
{
   public static class ExceptionHandler
   {
      public static Exception TransformException(FaultException<RuntimeFault> exception)
      {
         if (exception == null)
            throw new ArgumentNullException(nameof(exception));
         if (!String.IsNullOrEmpty(exception.Message) || exception.Detail == null)
            return null;
         return new FaultException<RuntimeFault>(exception.Detail, new FaultReason(exception.Detail.GetType().Name),
            exception.Code, exception.Action);
      }
   }
}
