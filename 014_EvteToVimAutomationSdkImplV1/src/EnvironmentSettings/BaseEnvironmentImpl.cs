using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.EnvironmentSettings
{
   /// <summary>
   /// Common class for platform specific implementations for <see cref="EnvironmentInterop"/>.
   /// </summary>
   internal abstract class BaseEnvironmentImpl : EnvironmentInterop
   {
      /// <summary>
      /// Process exit, domain unload and unhandled exceptions all lead to the same one-shot
      /// OnProcessExit notification.
      /// </summary>
      public BaseEnvironmentImpl()
      {
         AppDomain.CurrentDomain.ProcessExit += RaiseProcessExit;
         AppDomain.CurrentDomain.DomainUnload += RaiseProcessExit;
         AppDomain.CurrentDomain.UnhandledException += OnProcessExitOnException;
      }

      /// <summary>
      /// Event which is raised when a PowerCLI process is terminating.
      /// </summary>
      public event EventHandler OnProcessExit;
      /// <summary>
      /// ExitRaised makes this run once, since several of the hooked events can fire during the
      /// same shutdown.
      /// </summary>
      protected virtual void RaiseProcessExit(object sender, EventArgs eventArgs)
      {
         if (!ExitRaised)
         {
            if (OnProcessExit != null)
            {
               OnProcessExit(sender, eventArgs);
            }
            // The handlers are unhooked so that this instance is no longer referenced by AppDomain
            // events after exit.
            AppDomain.CurrentDomain.ProcessExit -= RaiseProcessExit;
            AppDomain.CurrentDomain.DomainUnload -= RaiseProcessExit;
            AppDomain.CurrentDomain.UnhandledException -= OnProcessExitOnException;

            ExitRaised = true;
         }
      }

      /// <summary>
      /// Gets an implementation of the <see cref="SpecialFolders"/> interface.
      /// </summary>
      public SpecialFolders Folder { get; protected set; }

      /// <summary>
      /// An unhandled exception is treated as process exit so that subscribers can still clean up.
      /// </summary>
      protected virtual void OnProcessExitOnException(object sender, UnhandledExceptionEventArgs e)
      {
         RaiseProcessExit(sender, e);
      }

      protected bool ExitRaised;
   }
}
