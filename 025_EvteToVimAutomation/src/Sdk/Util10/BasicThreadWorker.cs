/*
 * Wraps a caller-supplied delegate as a ThreadWorker: the constructor rejects a null delegate and
 * passes the name to the base class, and DoWork simply invokes the delegate and returns its
 * result.
 */
using System;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class BasicThreadWorker<T> : ThreadWorker<T>
   {
      public delegate U DoWorkDelegate<U>();

      private readonly DoWorkDelegate<T> _doWork;

      public BasicThreadWorker(DoWorkDelegate<T> doWork, string workerName)
         : base(workerName)
      {
         if (doWork == null)
         {
            throw new ArgumentNullException("doWork");
         }

         _doWork = doWork;
      }

      protected override T DoWork()
      {
         return _doWork();
      }
   }
}
