using System;
using System.Timers;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   /// <summary>
   /// Calls serverAction repeatedly, waiting callInterval milliseconds after each call finishes.
   /// </summary>
   public class SessionKeepAliveManager : IDisposable
   {
      #region Delegates

      public delegate void Action();

      #endregion

      #region Fields

      private readonly Action _serverAction;
      private readonly Timer _sessionTimer;

      /// <summary>
      /// Starts true so an Elapsed before Start does nothing.
      /// </summary>
      private volatile Boolean _stopped = true;

      #endregion

      #region Constructors

      public SessionKeepAliveManager(Action serverAction, int callInterval)
      {
         _serverAction = serverAction;
         _sessionTimer = new Timer(callInterval);
         _sessionTimer.Elapsed += SessionTimerOnElapsed;
         // Fires once per Start and is restarted only after the action returns, so calls never
         // overlap and the interval counts from the end of the previous call.
         _sessionTimer.AutoReset = false;
      }

      #endregion

      #region Private Methods

      private void SessionTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
      {
         // if 'Stop' is called while the server action is executed, we should not start the timer again
         if (_stopped)
         {
            return;
         }

         // If the action throws, the restart below is skipped and no further calls run.
         _serverAction.Invoke();

         // it could happen that while the server action is being executed a Stop is called,
         // in this case the call of Stop should win, hence the timer should not be started
         if (!_stopped)
         {
            _sessionTimer.Start();
         }
      }

      #endregion

      #region IDisposable members

      public void Dispose()
      {
         _sessionTimer.Dispose();
      }

      #endregion

      #region Public Methods

      public void Start()
      {
         _stopped = false;
         _sessionTimer.Start();
      }

      public void Stop()
      {
         _stopped = true;
         _sessionTimer.Stop();
      }

      #endregion
   }
}
