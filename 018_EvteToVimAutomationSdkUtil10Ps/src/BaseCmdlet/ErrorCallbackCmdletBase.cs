/*
 * Runs a PowerShell cmdlet's three processing phases through sealed overrides, each of which calls
 * a virtual *ErrorHandled hook inside an ErrorCallbackScope built on one bottom-level error
 * callback, so derived cmdlets override the hooks instead of the PowerShell methods.
 * BeginProcessing clears the thread's SynchronizationContext and EndProcessing restores it in a
 * finally block, so the two must run as a pair. BeginProcessing also pushes the host, the session
 * state and the obsolete-warning switch into MessageHelper's static state, and EndProcessing sets
 * the switch back to the global setting. Usage counters, diagnostics operations and queued
 * obsolete warnings are updated along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Ceip;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   /// <summary>
   /// Also implements MessageWriter, which lets MessageHelper write its warnings and errors through
   /// this cmdlet.
   /// </summary>
   public abstract class ErrorCallbackCmdletBase : PSCmdlet, MessageWriter
   {
      /// <summary>
      /// Holds the context that was current before BeginProcessing cleared it; EndProcessing puts
      /// it back on the thread.
      /// </summary>
      [NonSerialized]
      private SynchronizationContext _previousSynchronizationContext;
      public readonly CmdletUsageInfo UsageInfo = new CmdletUsageInfo();
      /// <summary>
      /// Obsolete warnings queued by RegisterObsoleteWarning until the next ProcessRecord, or the
      /// end of EndProcessing, writes them.
      /// </summary>
      private readonly List<string> obsoleteWarningList = new List<string>();
      /// <summary>
      /// Callback installed around every phase; set once in a constructor and never left null.
      /// </summary>
      private readonly ErrorCallback _bottomErrorCallback;

      protected abstract void WriteNonTerminatingEventToUi(VimException ex);
      protected abstract bool DisplayObsoleteWarnings { get; }

      protected ErrorCallbackCmdletBase()
      {
         // Default callback: treats any Exception type as non-terminating and hands each error to
         // the derived class's WriteNonTerminatingEventToUi.
         _bottomErrorCallback = new StandardErrorCallback(error =>
         {
            WriteNonTerminatingEventToUi(error);
            return true;
         }).SetNonTerminatingType(typeof(Exception));
      }

      protected ErrorCallbackCmdletBase(ErrorCallback defaultErrorCallback)
      {
         _bottomErrorCallback = defaultErrorCallback;
         // A null argument falls back to the same default callback that the parameterless
         // constructor builds.
         if (_bottomErrorCallback == null)
         {
            _bottomErrorCallback = new StandardErrorCallback(error =>
            {
               WriteNonTerminatingEventToUi(error);
               return true;
            }).SetNonTerminatingType(typeof(Exception));
         }
      }

      protected DiagnosticService Diagnostics => CoreServiceFactory.CoreService.Diagnostics;

      // Enter the non-modal command flow
      protected sealed override void BeginProcessing()
      {
         // clear synchronization context for this thread. This is needed to allow
         // async ws call from cmdlets to not to deadlock when marshaled back.
         _previousSynchronizationContext = SynchronizationContext.Current;
         SynchronizationContext.SetSynchronizationContext(null);

         // Opens a diagnostics operation named after the command, which EndProcessing closes; a
         // null name becomes an empty string here only.
         Diagnostics.StartLogicalOperation(MyInvocation.MyCommand.Name ?? "");
         Diagnostics.WriteInfo("Entering BeginProcessing of cmdlet '" + MyInvocation.MyCommand.Name + "'", this.MyInvocation);

         UsageInfo.BeginProcessingStartTime = DateTime.Now;
         // These are static, so each cmdlet's BeginProcessing overwrites what the previous cmdlet
         // set; MessageHelper.WriteWarning needs both the host and the session state.
         MessageHelper.PSHost = Host;
         MessageHelper.SessionState = SessionState;
         // The lambda reads the virtual property each time it is called, so MessageHelper sees
         // this cmdlet's current value.
         MessageHelper.DisplayObsoleteWarnings = () => DisplayObsoleteWarnings;

         using (new ErrorCallbackScope(_bottomErrorCallback))
         {
            BeginProcessingErrorHandled();
         }
      }


      // Enter per - object process command flow
      protected sealed override void ProcessRecord()
      {
         // Each record gets its own diagnostics operation, closed at the end of this method; an
         // exception from the hook skips both the timing and the Stop call.
         Diagnostics.StartLogicalOperation(MyInvocation.MyCommand.Name + "-ProcessRecord");
         Diagnostics.WriteInfo("Entering ProcessRecord of cmdlet '" + MyInvocation.MyCommand.Name + "'", this.MyInvocation);
         UsageInfo.ProcessRecordCalls++;
         DateTime start = DateTime.Now;

         // Writes warnings queued during BeginProcessing or the previous record before this record
         // runs.
         WritePendingObsoleteWarnings();
         using (new ErrorCallbackScope(_bottomErrorCallback))
         {
            ProcessRecordErrorHandled();
         }

         TimeSpan diff = DateTime.Now - start;
         // Adds elapsed seconds; for example, a record taking 250 ms adds 0.25.
         UsageInfo.TotalProcessRecordTime += diff.TotalSeconds;
         Diagnostics.StopLogicalOperation();
      }

      protected sealed override void EndProcessing()
      {
         try
         {
            using (new ErrorCallbackScope(_bottomErrorCallback))
            {
               EndProcessingErrorHandled();
            }
            // Runs after the hook so that warnings registered during EndProcessing still appear.
            WritePendingObsoleteWarnings();

            if (SettingsManager.ActualParticipateInCEIP)
            {
               ReportFeatureUsage(this.MyInvocation);
            }
            // Hands the switch back to the global setting so that code running after this cmdlet
            // does not keep this cmdlet's override.
            MessageHelper.DisplayObsoleteWarnings = () => SettingsManager.DisplayObsoleteWarnings;

            Diagnostics.WriteInfo("Exiting EndProcessing of cmdlet '" + MyInvocation.MyCommand.Name + "'");
            // Closes the operation started in BeginProcessing.
            Diagnostics.StopLogicalOperation();
         }
         finally
         {
            // restore synchronization context
            SynchronizationContext.SetSynchronizationContext(_previousSynchronizationContext);
         }
      }

      private static void ReportFeatureUsage(InvocationInfo invocationInfo)
      {
         // Example: module Mod and command Get-Item give the cmdlet feature id Mod\Get-Item; the
         // component feature uses the module name for both arguments.
         Feature featureCmdlet = new CmdletFeature($"{invocationInfo.MyCommand.ModuleName}\\{invocationInfo.MyCommand.Name}", invocationInfo.MyCommand.Name);
         Feature featureComponent = new ComponentFeature(invocationInfo.MyCommand.ModuleName, invocationInfo.MyCommand.ModuleName);
         CeipManager.ReportFeatureUse(featureCmdlet);
         CeipManager.ReportFeatureUse(featureComponent);
      }

      #region Wrapper Methods

      /// <summary>
      /// Static, so a given warning text is written at most once per AppDomain across all cmdlets
      /// derived from this class; only the keys are used.
      /// </summary>
      private static readonly Dictionary<string, object> displayedObsoleteWarnings = new Dictionary<string, object>();

      /// <summary>
      /// Hooks that derived cmdlets override; the base versions call PSCmdlet's own implementation.
      /// </summary>
      protected virtual void BeginProcessingErrorHandled()
      {
         base.BeginProcessing();
      }

      protected virtual void ProcessRecordErrorHandled()
      {
         base.ProcessRecord();
      }

      protected virtual void EndProcessingErrorHandled()
      {
         base.EndProcessing();
      }

      #endregion

      #region Methods

      /// <summary>
      /// MessageHelper puts this name in the command column of its log and error lines.
      /// </summary>
      public string GetInvocationDetails()
      {
         return MyInvocation.MyCommand.Name;
      }

      /// <summary>
      /// With verifyCallerIsPowershell true, the warning is queued only when the stack check finds
      /// a PowerShell caller.
      /// </summary>
      protected virtual void RegisterObsoleteWarning(string warningMessage, bool verifyCallerIsPowershell)
      {
         if (!verifyCallerIsPowershell || MessageHelper.VerifyCallerIsPowerShell())
         {
            obsoleteWarningList.Add(warningMessage);
         }
      }

      private void WritePendingObsoleteWarnings()
      {
         if (obsoleteWarningList.Count > 0)
         {
            foreach (string obsoleteWarning in obsoleteWarningList)
            {
               // When display is off, the queued warnings are still cleared below, so they are
               // dropped rather than kept for later.
               if (DisplayObsoleteWarnings
                   && !displayedObsoleteWarnings.ContainsKey(obsoleteWarning))
               {
                  WriteWarning(obsoleteWarning);
                  displayedObsoleteWarnings.Add(obsoleteWarning, null);
               }
            }
            obsoleteWarningList.Clear();
         }
      }

      protected virtual string GetConfirmMessage(params string[] parametersToInclude)
      {
         // Returns an empty string when no names are given or none of them are bound.
         StringBuilder confirmMessageInfo = new StringBuilder(0);
         if (parametersToInclude.HasValue())
         {
            // We typically have 2 to 4 parameters (including common), so optimize for 2 to 5.
            confirmMessageInfo = new StringBuilder(parametersToInclude.Length * 10);
            foreach (string key in parametersToInclude)
            {
               if (MyInvocation.BoundParameters.ContainsKey(key))
               {
                  // Example: names Name and Server with only Name bound to vm1 give "Name: vm1, ",
                  // which is trimmed below to "Name: vm1".
                  confirmMessageInfo.AppendFormat("{0}: {1}, ", key, MyInvocation.BoundParameters[key]);
               }
            }
         }

         // truncate the last ", "
         if (confirmMessageInfo.Length >= 2)
         {
            confirmMessageInfo.Remove(confirmMessageInfo.Length - 2, 2);
         }
         return confirmMessageInfo.ToString();
      }

      protected virtual string GetConfirmMessageWithAllParameters()
      {
         string confirmMessageInfo = "";
         if (MyInvocation.BoundParameters.HasValue())
         {
            // Passes every bound parameter name, so each bound parameter appears in the message.
            confirmMessageInfo = GetConfirmMessage(new List<string>(MyInvocation.BoundParameters.Keys).ToArray());
         }
         return confirmMessageInfo;
      }

      #endregion

      #region MessageWriter Interface Implementation

      /// <summary>
      /// Each explicit MessageWriter member forwards to the PSCmdlet method of the same name.
      /// </summary>
      void MessageWriter.WriteDebug(string text)
      {
         base.WriteDebug(text);
      }

      void MessageWriter.WriteError(ErrorRecord errorRecord)
      {
         base.WriteError(errorRecord);
      }

      void MessageWriter.WriteProgress(ProgressRecord progressRecord)
      {
         base.WriteProgress(progressRecord);
      }

      void MessageWriter.WriteVerbose(string text)
      {
         base.WriteVerbose(text);
      }

      void MessageWriter.WriteWarning(string text)
      {
         base.WriteWarning(text);
      }

      void MessageWriter.ThrowTerminatingError(ErrorRecord errorRecord)
      {
         base.ThrowTerminatingError(errorRecord);
      }

      #endregion
   }
}
