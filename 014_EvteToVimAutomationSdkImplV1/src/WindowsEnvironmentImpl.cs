/*
 * Turns Windows console close, logoff and shutdown signals and AppDomain exit, unload and
 * unhandled-exception events into one OnProcessExit notification. The constructor registers every
 * source. Whichever source fires first raises the event once, then unregisters all the hooks and
 * sets _exitRaised so later sources do nothing.
 */
using System;
using System.Runtime.InteropServices;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Impl.V1
{
   internal class WindowsEnvironmentImpl : EnvironmentInterop
   {
      /// <summary>
      /// Kept in a field so the delegate handed to native code stays reachable for as long as it is
      /// registered.
      /// </summary>
      private HandlerRoutine _routineHandler;
      private bool _exitRaised;

      [DllImport("Kernel32")]
      public static extern bool SetConsoleCtrlHandler(HandlerRoutine handler, bool add);

      public WindowsEnvironmentImpl()
      {
         Folder = new WindowsSpecialFoldersImpl();
         _routineHandler = new HandlerRoutine(ProcessExitHandler);
         SetConsoleCtrlHandler(_routineHandler, true);
         AppDomain.CurrentDomain.ProcessExit += RaiseProcessExit;
         AppDomain.CurrentDomain.DomainUnload += RaiseProcessExit;
         AppDomain.CurrentDomain.UnhandledException +=
             new UnhandledExceptionEventHandler(OnProcessExitOnException);
      }

      public SpecialFolders Folder { get; private set; }

      public event EventHandler OnProcessExit;

      private void RaiseProcessExit(object sender, EventArgs eventArgs)
      {
         // Several sources can fire during one shutdown, such as a console close followed by
         // ProcessExit, so only the first gets through.
         if (!_exitRaised)
         {
            if (OnProcessExit != null)
            {
               OnProcessExit(sender, eventArgs);
            }

            SetConsoleCtrlHandler(_routineHandler, false);
            AppDomain.CurrentDomain.ProcessExit -= RaiseProcessExit;
            AppDomain.CurrentDomain.DomainUnload -= RaiseProcessExit;
            AppDomain.CurrentDomain.UnhandledException -= OnProcessExitOnException;
            // Set only after the subscribers have run.
            _exitRaised = true;
         }
      }

      private void OnProcessExitOnException(object sender, UnhandledExceptionEventArgs e)
      {
         RaiseProcessExit(sender, e);
      }

      private bool ProcessExitHandler(CtrlTypes ctrlType)
      {
         // Ctrl+C and Ctrl+Break match no case, so they fall through without raising the exit
         // event.
         switch (ctrlType)
         {
            case CtrlTypes.CTRL_CLOSE_EVENT:    // Someone closed the whole console with [X].
            case CtrlTypes.CTRL_LOGOFF_EVENT:   // User hit logoff.
            case CtrlTypes.CTRL_SHUTDOWN_EVENT: // System is shutting down.
               RaiseProcessExit(this, new EventArgs());
               break;
         }
         // Returning false passes the signal on to the next handler, so default console handling
         // still proceeds.
         return false;
      }

      public enum CtrlTypes
      {
         CTRL_C_EVENT = 0,        // User is trying to cancel
         CTRL_BREAK_EVENT,        // User is trying to break
         CTRL_CLOSE_EVENT,        // Someone closed the whole console with [X]
         /// <summary>
         /// Win32 codes 3 and 4 are unused, so this is pinned to 5 and SHUTDOWN follows as 6.
         /// </summary>
         CTRL_LOGOFF_EVENT = 5,   // User hit logoff
         CTRL_SHUTDOWN_EVENT      // System is shutting down
      }

      public delegate bool HandlerRoutine(CtrlTypes ctrlType);
   }
}
