/*
 * Runs script text in a runspace supplied by the caller, creating a new pipeline for each Invoke
 * call, and closes that runspace when disposed. The constructor also installs the runspace as
 * Runspace.DefaultRunspace for the current thread if that thread had none.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class RunspaceInvoke : IDisposable
   {
      private Runspace _runspace;
      private bool _disposed;

      public RunspaceInvoke(Runspace runspace)
      {
         if (runspace == null)
         {
            throw new ArgumentNullException("runspace");
         }

         _runspace = runspace;
         if (Runspace.DefaultRunspace == null)
         {
            Runspace.DefaultRunspace = _runspace;
         }
      }

      public Collection<PSObject> Invoke(string script)
      {
         return Invoke(script, null);
      }

      public Collection<PSObject> Invoke(string script, IEnumerable input)
      {
         if (_disposed)
         {
            throw new ObjectDisposedException("runspace");
         }

         if (script == null)
         {
            throw new ArgumentNullException("script");
         }

         Pipeline pipeline = _runspace.CreatePipeline(script);
         return pipeline.Invoke(input);
      }

      public Collection<PSObject> Invoke(string script, IEnumerable input, out IList errors)
      {
         if (_disposed)
         {
            throw new ObjectDisposedException("runspace");
         }

         if (script == null)
         {
            throw new ArgumentNullException("script");
         }

         Pipeline pipeline = _runspace.CreatePipeline(script);
         Collection<PSObject> results = pipeline.Invoke(input);
         // Errors are read after Invoke returns, taking every error record the pipeline has
         // written without waiting for more.
         errors = pipeline.Error.NonBlockingRead();
         return results;
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing)
      {
         // Only the first Dispose(true) closes the runspace; later calls find _disposed set and do
         // nothing. Every Invoke after disposal throws ObjectDisposedException.
         if (!_disposed & disposing)
         {
            _runspace.Close();
            _runspace = null;
         }
         _disposed = true;
      }
   }
}
