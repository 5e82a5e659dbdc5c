/*
 * Formats and routes cmdlet messages. Instance methods prefix warning, verbose, debug and error
 * text with the time, the command name and a session or connection id, attach the saved parameters
 * to exceptions, write them through a MessageWriter and count what was sent. Non-terminating
 * events are routed by severity, and plain exceptions are wrapped in a critical VimException
 * before taking the same path. Static members hold the host and session state that
 * ErrorCallbackCmdletBase sets in BeginProcessing; WriteWarning uses them to run Write-Warning in
 * a separate runspace created on first use. Other static helpers stamp connection ids, find the
 * deprecation service by reflection and check whether the call stack comes from PowerShell.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Resources;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Management.Automation.Language;
using System.Management.Automation.Runspaces;
using EvteTo.VimAutomation.Sdk.Util10Ps.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;
using VimExceptionSeverity = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class MessageHelper
   {
      // Constants
      public const string ConnectionIdKey = "ConnectionId";

      /// <summary>
      /// Exception.Data key under which the cmdlet's saved parameters are attached.
      /// </summary>
      private const string ParameterValuesKey = "ParameterValues";

      private readonly MessageWriter _writer;

      private readonly ParameterBackupHelperBase _parameterBackupHelper;

      /// <summary>
      /// SendWarning method found by WriteObsoleteWarning; cached after the first successful
      /// lookup.
      /// </summary>
      private static MethodInfo s_sendWarningMethod;

      /// <summary>
      /// Static fields shared by every MessageHelper; each cmdlet's BeginProcessing overwrites the
      /// host and the session state.
      /// </summary>
      private static PSHost _psHost;
      private static SessionState _sessionState;

      /// <summary>
      /// Runspace and invoker are created once by InitRunspaceInvoke and reused for the life of the
      /// AppDomain.
      /// </summary>
      private static Runspace _runspace;

      private static RunspaceInvoke _runspaceInvoke;

      private static DisplayObsoleteWarnings _displayObsoleteWarnings;
      //statistics
      private int _nonTerminatingErrorsSent; //non terminating errors
      private int _terminatingErrors; // terminating errors
      /// <summary>
      /// Error ids joined with ';'; for example, two errors A and B give "A;B;".
      /// </summary>
      private StringBuilder _nonTerminatingErrorIDs = new StringBuilder(1024);
      private StringBuilder _terminatingErrorIDs = new StringBuilder(1024);
      private int _warningsWritten;

      // Constructors
      public MessageHelper(MessageWriter writer, ParameterBackupHelperBase parameterBackupHelper)
      {
         _writer = writer;
         _parameterBackupHelper = parameterBackupHelper;
      }

      public void AddParametersData(Exception ex, CmdletParametersDictionary allParameters)
      {
         // Reset backup before saving new value.
         if (ex.Data.Contains(ParameterValuesKey))
         {
             // Overwrites an earlier entry, so an exception written twice carries the latest
             // parameters instead of failing on a duplicate key in Add.
             ex.Data[ParameterValuesKey] = allParameters;
         }
         else
         {
             ex.Data.Add(ParameterValuesKey, allParameters);
         }
      }

      public static void StampExceptionWithConnectionId(Exception ex, VIConnection connection)
      {
         // VimExceptions carry their own ConnectionId, and an existing stamp is never replaced; a
         // null connection records the local root DN.
         if (!(ex is VimException) && !ex.Data.Contains(ConnectionIdKey))
         {
            ex.Data.Add(ConnectionIdKey, connection != null ? connection.Uid : DistinguishedName.LocalRootDn);
         }
      }

      public void LogWarning(string sessionId, string message)
      {
         StringBuilder sb = new StringBuilder();
         // Produces the time, command name, session id and message separated by tabs; a null
         // session id drops that column and its tab, and a null message leaves a trailing tab.
         sb.Append(DateTime.Now.ToString() + "\t");
         sb.Append(_writer.GetInvocationDetails() + "\t");
         if (sessionId != null)
         {
            sb.Append(sessionId);
            sb.Append("\t");
         }
         if (message != null)
         {
            sb.Append(message);
         }

         _writer.WriteWarning(sb.ToString());
         // Counts toward WarningsSent; LogVerbose and LogDebug have no counter.
         _warningsWritten++;
      }

      public void LogVerbose(string sessionId, string message)
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(DateTime.Now.ToString() + "\t");
         sb.Append(_writer.GetInvocationDetails() + "\t");
         if (sessionId != null)
         {
            sb.Append(sessionId);
            sb.Append("\t");
         }
         if (message != null)
         {
            sb.Append(message);
         }

         _writer.WriteVerbose(sb.ToString());
      }

      public void LogDebug(string sessionId)
      {
         StringBuilder sb = new StringBuilder();
         sb.Append(DateTime.Now.ToString() + "\t");
         sb.Append(_writer.GetInvocationDetails() + "\t");
         if (sessionId != null)
         {
            sb.Append(sessionId);
            sb.Append("\t");
         }

         _writer.WriteDebug(sb.ToString());
      }

      public void WriteWarningMessage(string message)
      {
         // Null or empty text is ignored and not counted.
         if (!string.IsNullOrEmpty(message))
         {
            _writer.WriteWarning(message);
            _warningsWritten++;
         }
      }

      public void WriteNonTerminatingError(VimException ex)
      {
         // A null exception is ignored.
         if (ex != null)
         {
            // create an error message
            var sb = new StringBuilder();
            // The rewritten Message becomes "<time>\t<command>\t<connection>\t<original>\t" and ends
            // in a tab. Writing the same exception again prefixes it a second time.
            sb.Append(DateTime.Now.ToString() + "\t");
            sb.Append(_writer.GetInvocationDetails() + "\t");
            sb.Append(ex.ConnectionId + "\t");
            sb.Append(ex.Message + "\t");

            // Cache the extended message in Exception.Message.
            typeof(Exception).GetField("_message", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ex, sb.ToString());
            // Attaches the cmdlet's saved parameters under ParameterValues before the exception is
            // converted to an ErrorRecord.
            AddParametersData(ex, _parameterBackupHelper.AllSavedParameters);

            _writer.WriteError(ExceptionHelper.VimExceptionToErrorRecord(ex));

            _nonTerminatingErrorsSent++;
            // Counters update only after WriteError returns.
            _nonTerminatingErrorIDs.Append(ex.ErrorId + ";");
         }
      }

      public void WriteNonTerminatingError(Exception ex, string connectionId)
      {
         // Wraps any exception as a critical VimException with id Core_BaseCmdlet_UnknownError,
         // passing the original along; only a null Message falls back to the resource text naming
         // the command, and an empty Message is kept.
         VimException error = new VimException(
            "Core_BaseCmdlet_UnknownError",
            ErrorCategory.NotSpecified,
            ex.Message ?? string.Format(Resources.Strings.Core_BaseCmdlet_UnknownError, _writer.GetInvocationDetails()),
            VimExceptionSeverity.Critical,
            null,
            ex,
            null,
            connectionId);
         WriteNonTerminatingError(error);
      }

      [Obsolete("This method is only meant to be used by BaseCmdlet and its extensions. Individual cmdlets should just throw their TEs using the standard operator.")]
      public void ThrowTerminatingError(Exception ex, string connectionId)
      {
         VimException error;
         // Unlike the non-terminating overload, an empty message also falls back to the resource
         // text; otherwise the resource text goes in as a further constructor argument beside the
         // original message.
         if (string.IsNullOrEmpty(ex.Message))
         {
            error = new VimException(
               "Core_BaseCmdlet_UnknownError",
               ErrorCategory.NotSpecified,
               string.Format(Resources.Strings.Core_BaseCmdlet_UnknownError, _writer.GetInvocationDetails()),
               VimExceptionSeverity.Critical,
               null,
               ex,
               null,
               connectionId);
         }
         else
         {
            error = new VimException(
               "Core_BaseCmdlet_UnknownError",
               ErrorCategory.NotSpecified,
               ex.Message,
               VimExceptionSeverity.Critical,
               null,
               ex,
               string.Format(Resources.Strings.Core_BaseCmdlet_UnknownError, _writer.GetInvocationDetails()),
               connectionId);
         }
         // Hands off to the VimException overload, which prefixes the message, records the error
         // and throws.
         ThrowTerminatingError(error);
      }

      [Obsolete("This method is only meant to be used by BaseCmdlet and its extensions. Individual cmdlets should just throw their TEs using the standard operator.")]
      public void ThrowTerminatingError(VimException ex)
      {
         if (ex != null)
         {

            var sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString() + "\t");
            sb.Append(_writer.GetInvocationDetails() + "\t");
            sb.Append(ex.ConnectionId + "\t");
            sb.Append(ex.Message + "\t");

            // Cache the extended message in Exception.Message.
            typeof(Exception).GetField("_message", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ex, sb.ToString());

            AddParametersData(ex, _parameterBackupHelper.AllSavedParameters);
            // Counters are updated before the throw because PowerShell ends the cmdlet there, and
            // control normally does not come back.
            _terminatingErrors++;
            _terminatingErrorIDs.Append(ex.ErrorId + ";");
            _writer.ThrowTerminatingError(ExceptionHelper.VimExceptionToErrorRecord(ex));

            // We shouldn't get here as PowerShell will end the cmdlet. However if we 
            // are dispatching from one cmdlet to another we can get here
         }
      }

      public static void ThrowNotConnectedError()
      {
         // Always throws, so callers never continue past this call.
         throw new ViServerConnectionException(
            "Core_BaseCmdlet_NotConnectedError",
            ErrorCategory.OpenError,
            ResourceHelper.ResourceService.GetString("Core_BaseCmdlet_NotConnectedError"),
            null,
            null,
            "Connect to server.",
            null);
      }

      public void WriteNonTerminatingEventToUi(VimException ex)
      {
         if (ex != null)
         {
            // Critical takes the full error path with prefix, parameters and the error counter;
            // Warning, Information, Advisory and Debug text is written without the prefix; any
            // other severity writes nothing.
            switch (ex.Severity)
            {
               case VimExceptionSeverity.Critical:
                  WriteNonTerminatingError(ex);
                  break;
               case VimExceptionSeverity.Warning:
                  _warningsWritten++;
                  _writer.WriteWarning(ex.Message);
                  break;
               case VimExceptionSeverity.Information:
               case VimExceptionSeverity.Advisory:
                  _writer.WriteVerbose(ex.Message);
                  break;
               case VimExceptionSeverity.Debug:
                  _writer.WriteDebug(ex.Message);
                  break;
            }
         }
      }

      #region Script Actions Support
      public static void WriteWarning(string message)
      {
         // Does nothing until both PSHost and SessionState have been set.
         InitRunspaceInvoke();
         if (_runspaceInvoke != null)
         {
            // Any failure in either script call is swallowed, and no warning is reported.
            try
            {
               // A null WarningPreference counts as SilentlyContinue.
               ActionPreference warningPreferenceValue =
                  CommonUtil.ConvertEnumNameBased<ActionPreference>(
                     SessionState.PSVariable.Get("WarningPreference").Value ?? ActionPreference.SilentlyContinue);
               // Any other preference, such as Stop or Inquire, becomes Continue, so the helper
               // runspace shows the warning without halting or prompting.
               if (warningPreferenceValue != ActionPreference.SilentlyContinue)
               {
                  warningPreferenceValue = ActionPreference.Continue;
               }
               _runspaceInvoke.Invoke(string.Format("$warningPreference = \"{0}\"", warningPreferenceValue));
               // The message is escaped for a single-quoted PowerShell string, so quotes in it
               // cannot end the literal; a null message writes an empty warning.
               _runspaceInvoke.Invoke(string.Format("Write-Warning '{0}'", CodeGeneration.EscapeSingleQuotedStringContent(message ?? string.Empty)));
            }
            catch (Exception)
            {
            }
         }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void WriteObsoleteWarning(string message, bool checkCallingAssembly)
      {
         if (message == null)
         {
            throw new ArgumentNullException();
         }

         // The lookup runs on every call until an assembly whose full name contains
         // "EvteTo.VimAutomation.Sdk.Util10," is loaded; the trailing comma keeps names such as
         // Util10Ps from matching.
         if (s_sendWarningMethod == null)
         {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
               if (asm.FullName.Contains("EvteTo.VimAutomation.Sdk.Util10,"))
               {
                  var type = asm.GetType("EvteTo.VimAutomation.Sdk.Util10.ErrorHandling.DeprecationWarningService");
                  s_sendWarningMethod = type.GetMethod("SendWarning", BindingFlags.Static | BindingFlags.Public, null, new[] { typeof(string), typeof(bool) }, null);
                  break;
               }
            }
         }
         // If that assembly is not loaded, the warning is not sent and no error is raised.
         if (s_sendWarningMethod != null)
         {
            s_sendWarningMethod.Invoke(null, new object[] { message, checkCallingAssembly });
         }
      }

      private static void InitRunspaceInvoke()
      {
         // Created at most once; later calls reuse it even if PSHost or SessionState change
         // afterwards.
         if (_runspaceInvoke == null)
         {
            if (SessionState != null && _psHost != null)
            {
               _runspace = RunspaceFactory.CreateRunspace(PSHost);

               _runspace.Open();

               _runspaceInvoke = new RunspaceInvoke(_runspace);
            }
         }
      }

      public static PSHost PSHost
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _psHost;
         }
         set
         {
            _psHost = value;
         }
      }

      public static SessionState SessionState
      {
          [System.Diagnostics.DebuggerStepThrough]
          get
          {
              return _sessionState;
          }
          set
          {
              _sessionState = value;
          }
      }

      public static DisplayObsoleteWarnings DisplayObsoleteWarnings
      {
         set
         {
            _displayObsoleteWarnings = value;
         }

         get
         {
            return _displayObsoleteWarnings;
         }
      }


		/// Returns true if the argument CALLER is a invoked from powershell otherwise returns false. 
		public static bool VerifyCallerIsPowerShell(int stackFrameIndexToLookAt = 3)
      {
         bool isPowerShell = false;

         var stackTrace = new System.Diagnostics.StackTrace();
         var sf = stackTrace.GetFrames();
         // Frame 0 is this method, so the default of 3 skips it and the two frames above it; if no
         // frame remains, the result is false.
         for (int i = stackFrameIndexToLookAt; i < sf.Length; i++)
         {
            var asm = sf[i].GetMethod().Module.Assembly;
            // The first frame from PowerShell's own assembly makes the result true.
            if (asm == typeof(PSHost).Assembly)
            {
               isPowerShell = true;
               break;
            }
            // allow couple of maybe inlined methods (we have this security in VIServer.Current anyway)
            else if (asm == typeof(string).Assembly
               || asm.GetName().Name.Equals("System.Core"))
            {
               // Frames from the core library that defines string, from System.Core, or from
               // dynamic assemblies are passed over.
               continue;
            }
            else
            {
               // IsDynamic is read through reflection on the Assembly's runtime type; when that
               // property is missing, the frame counts as unknown and the result is false.
               var p = asm.GetType().GetProperty("IsDynamic");
               if (p!=null && (bool)p.GetValue(asm,null)==true)
               {
                  continue;
               }
               else
               {
                  // we don't know it's origin
                  isPowerShell = false;
                  break;
               }
            }
         }
         return isPowerShell;
      }

      #endregion

      #region Statistics
      /// <summary>
      /// Counts and ids cover only this MessageHelper instance since its construction.
      /// </summary>
      public int WarningsSent 
      { 
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return _warningsWritten;
         } 
      }
      public int NonTerminatingErrorsSent
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _nonTerminatingErrorsSent;
         }
      }

      public string NonTerminatingErrorIDs 
      { 
         [System.Diagnostics.DebuggerStepThrough]
         get 
         {
            return _nonTerminatingErrorIDs.ToString();
         }
      }

      public int TerminatingErrorsSent
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _terminatingErrors;
         }
      }

      public string TerminatingErrorIDs
      {
         [System.Diagnostics.DebuggerStepThrough]
         get
         {
            return _terminatingErrorIDs.ToString();
         }
      }
      #endregion
   }


}
