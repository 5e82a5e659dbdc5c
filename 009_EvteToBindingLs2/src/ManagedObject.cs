/*
 * Base for lookup service objects: it pairs a managed object reference with the client whose port
 * runs calls on it, and both are required. The Handle helpers run a port call; for a RuntimeFault
 * fault with an empty message they throw the replacement from ExceptionHandler, rethrow every
 * other RuntimeFault unchanged and let other exceptions pass through.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using EvteTo.Binding.Ls2.Contract;

namespace EvteTo.Binding.Ls2
{
   /// <summary>
   /// Base class for all exposed managed objects - represents a vSphere managed object.
   /// </summary>
   public class ManagedObject
   {
      private readonly ManagedObjectReference _moRef;
      public ManagedObjectReference MoRef {
         [DebuggerStepThrough]
         get => _moRef;
      }

      private readonly LookupServiceClient _client;
      internal LookupServiceClient Client {
         [DebuggerStepThrough]
         get => _client;
      }

      public ManagedObject(ManagedObjectReference objectReference, LookupServiceClient client)
      {
         if (objectReference == null)
            throw new ArgumentNullException(nameof(objectReference));
         if (client == null)
            throw new ArgumentNullException(nameof(client));

         _client = client;
         _moRef = objectReference;

      }

      protected static void Handle(Action action)
      {
         try
         {
            action();
         }
         catch (FaultException<RuntimeFault> fe)
         {
            var exceptionToThrow = ExceptionHandler.TransformException(fe);
            if (exceptionToThrow != null)
               throw exceptionToThrow;

            // When no replacement is produced, a bare throw keeps the original stack trace.
            throw;
         }
      }

      protected static T Handle<T>(Func<T> action)
      {
         try
         {
            return action();
         }
         catch (FaultException<RuntimeFault> fe)
         {
            // Same handling as the void overload, for calls that return a value.
            var exceptionToThrow = ExceptionHandler.TransformException(fe);
            if (exceptionToThrow != null)
               throw exceptionToThrow;

            throw;
         }
      }
   }
}
