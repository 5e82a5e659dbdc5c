using System;
using System.Runtime.InteropServices;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.EnvironmentSettings
{
   /// <summary>
   /// Windows specific implementation of the <see cref="EnvironmentInterop"/> interface.
   /// </summary>
   internal class WindowsEnvironmentImpl : BaseEnvironmentImpl
   {
      /// <summary>
      /// Besides the AppDomain hooks set up in the base constructor, Windows also registers a
      /// native console control handler.
      /// </summary>
      public WindowsEnvironmentImpl() : base()
      {
         Folder = new WindowsSpecialFoldersImpl();

         // The delegate is kept in a field so it is not garbage collected while native code still
         // holds a pointer to it.
         _routineHandler = ProcessExitHandler;
         SetConsoleCtrlHandler(_routineHandler, true);
      }

      /// <summary>
      /// Based on http://msdn.microsoft.com/en-us/library/windows/desktop/ms687246(v=vs.85).aspx
      /// </summary>
      [DllImport("Kernel32", EntryPoint = "SetConsoleCtrlHandler")]
      public static extern bool SetConsoleCtrlHandler(HandlerRoutine handler, Boolean add);

      /// <summary>
      /// Passed to SetConsoleCtrlHandler to register/unregister to Windows Native Console Close events.
      /// Based on http://msdn.microsoft.com/en-us/library/windows/desktop/ms683242(v=vs.85).aspx
      /// </summary>
      public delegate bool HandlerRoutine(CtrlTypes ctrlType);

      /// <summary>
      /// Represents the situations in which to raise an event.
      /// Based on http://msdn.microsoft.com/en-us/library/windows/desktop/ms683242(v=vs.85).aspx
      /// </summary>
      public enum CtrlTypes
      {
         /// <summary>
         /// The values must match the native control codes, which is why the list jumps from 2 to
         /// 5.
         /// </summary>
         CTRL_C_EVENT = 0,
         CTRL_BREAK_EVENT,
         CTRL_CLOSE_EVENT,
         CTRL_LOGOFF_EVENT = 5,
         CTRL_SHUTDOWN_EVENT
      }

      /// <summary>
      /// The native handler is unregistered only on the first exit notification, before the base
      /// class marks the exit as raised.
      /// </summary>
      protected override void RaiseProcessExit(object sender, EventArgs eventArgs)
      {
         if (!ExitRaised)
         {
            SetConsoleCtrlHandler(_routineHandler, false);
         }

         base.RaiseProcessExit(sender, eventArgs);
      }

      /// <summary>
      /// Only close, logoff and shutdown count as process exit; Ctrl+C and Ctrl+Break are ignored
      /// here.
      /// </summary>
      private bool ProcessExitHandler(CtrlTypes ctrlType)
      {
         switch (ctrlType)
         {
            case CtrlTypes.CTRL_CLOSE_EVENT:
            case CtrlTypes.CTRL_LOGOFF_EVENT:
            case CtrlTypes.CTRL_SHUTDOWN_EVENT:
               RaiseProcessExit(this, new EventArgs());
               break;
         }

         // Returning false lets the next handler in the chain, and finally the default one, handle
         // the event as well.
         return false;
      }

      private HandlerRoutine _routineHandler;
   }
}
