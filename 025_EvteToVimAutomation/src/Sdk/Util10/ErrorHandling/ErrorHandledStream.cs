using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using System.Collections;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   /// <summary>
   /// Provides a wrapper for IEnumerable[T] and applies error handling
   /// when enumerating the elements.
   /// </summary>
   /// <typeparam name="T"></typeparam>
   public class ErrorHandledStream<T> : IEnumerable<T>
   {
      private readonly IEnumerable<T> _innerEnumerable;
      private readonly IEnumerable<T> _wrappedEnumerable;

      public ErrorHandledStream(IEnumerable<T> innerEnumerable)
      {
         _innerEnumerable = innerEnumerable;

         // Wrapping an ErrorHandledStream again reuses its wrapped sequence, so nested wrappers
         // never report the same error twice.
         if (_innerEnumerable is ErrorHandledStream<T>)
         {
            _wrappedEnumerable = _innerEnumerable;
         }
         else
         {
            // GetWrappedEnumerable is an iterator, so nothing is enumerated here. Each
            // GetEnumerator call restarts the inner enumeration.
            _wrappedEnumerable = GetWrappedEnumerable(_innerEnumerable);
         }
      }

      /// <summary>
      /// Gets an enumerator.
      /// </summary>
      /// <returns>Enumerator.</returns>
      public IEnumerator<T> GetEnumerator()
      {
         return _wrappedEnumerable.GetEnumerator();
      }

      /// <summary>
      /// Gets an enumerator.
      /// </summary>
      /// <returns>Enumerator.</returns>
      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }

      /// <summary>
      /// Converts the provided IEnumerable[T] in a stream, which would handle errors.
      /// </summary>
      /// <param name="enumerable">IEnumerable[T] to process.</param>
      /// <returns>Error handling wrapper of IEnumerable[T].</returns>
      private static IEnumerable<T> GetWrappedEnumerable(IEnumerable<T> enumerable)
      {
         // Only MoveNext sits inside the try. Exceptions from Current, or from the consumer
         // between yields, are not reported here.
         using (var innerEnumerator = enumerable.GetEnumerator())
         {
            while (true)
            {
               try
               {
                  if (!innerEnumerator.MoveNext())
                  {
                     break;
                  }
               }
               catch (VimException vimException)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

                  // After reporting, the sequence ends quietly. Remaining inner elements are never
                  // produced, and the consumer sees a normal end.
                  yield break;
               }
               catch (System.Exception exception)
               {
                  // Flavor the exception in order to have identifier, category, etc.
                  var vimException = new VimException(
                     "SdkUtil10_ErrorHandledStream_GetWrappedEnumerable",
                     default(ErrorCategory),
                     exception.Message,
                     VimExceptionSeverity.Critical,
                     null,
                     exception);

                  // Any other exception is reported as a Critical (non-terminating) error with the default category,
                  // and the original is kept as the inner exception.
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

                  yield break;
               }

               yield return innerEnumerator.Current;
            }
         }
      }
   }
}
