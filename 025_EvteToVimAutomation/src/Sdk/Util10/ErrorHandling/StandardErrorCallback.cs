using EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   /// <summary>
   /// Standard error collector & filter to be used by cmdlets implementers.
   /// For an error to be routed properly the correct filter lists need to be populated.
   /// By default the collector will not handle (terminating / non-terminating / collect / pass-through)
   /// errors and hand them off to the parent provider.
   /// If at least one filter is defined for an error, it will no longer be handed off.
   /// 
   /// Filters can be populated via constructor, public setter functions or directly.
   /// Be careful with using direct field modifications.
   /// 
   /// An error can be assigned to multiple filters but follow at least those rules:
   /// - Terminating error can't be collected, non-terminating or pass-through.
   /// - Non-Terminating error can't be collected.
   /// The processing of the error will stop at the first filter (authorizing both collection AND other
   /// handling modes won't be interpreted).
   /// 
   /// Note: A common pattern would be to collect / non-terminate / pass-through when no
   /// callback handler is provided by the caller, but to terminate when a public handler is
   /// provided (-ErrorAction Stop for example) to behave like a standard cmdlet.
   ///
   /// </summary>
   public class StandardErrorCallback : ErrorCallback
   {
      /// <summary>
      /// Standard constructor for a VIM API cmdlet.
      /// To be used by cmdlets to initialize their ErrorCollector.
      /// - In general should be used by all cmdlets doing operations that might make multiple API calls (like import, enumerate)
      /// - Should not be used by single call cmdlets such as New-FolderByPath
      /// 
      /// Exceptions derived from VimException will be transformed into ErrorRecord provided by the handler
      /// via WriteError (as NonTerminatingError), collected, or terminated related to options.
      /// Non-VimException errors (with derived type) will be handed off to the parent ErrorHandler.
      /// This would be the default PSCmdlet action and a terminating call would be -ErrorAction Stop.
      /// This is usually done when a cmdlet internally catches an exception to flavor it with more
      /// context but still wants to honor the -ErrorAction setup from the user.
      /// 
      /// Parameters with filtering logic are a minimalist version (not exposing all options)
      /// of the filter lists provided by the class.
      /// As they are created directly from a PSCmdlet, VimException derived error
      /// types are not exposed and a Typed error filter only works for VimException derived errors.
      /// They can be used to tailor the default error handling when needed.
      /// Type matching works with IsAssignableFrom and should take into account inheritance
      /// Only the first filter matching will be applied.
      /// </summary>
      /// <param name="writeErrors">Errors will not be written directly to the PSCmdlet but
      /// via a handler. This would normally be a PassThrough but some more complex handling (converting
      /// provider specific exceptions to VimException errors / debug / else) may be necessary.</param>
      /// <param name="writeHandler">Handler used to write errors in a non-terminating fashion.
      /// This would usually be an instance method of the PSCmdlet (WriteError).
      /// It can be created dynamically using the
      /// CoreServiceFactory.CoreService.ObjectProvider.GetScriptObject or can directly call
      /// the PSCmdlet.WriteError method.
      /// If null, errors will be handled using PassThrough in all cases.</param>
      /// <param name="throwErrors">True if errors should be rethrown internally after processing</param>
      public StandardErrorCallback(
         bool writeErrors, ErrorHandler writeHandler, bool throwErrors)
         : this(writeHandler)
      {
         // allow the cmdlet to call functions without using ErrorAction directly
         // This would also tell the cmdlet to forward errors. If it doesn't check for no-op AFAP.
         SetCollectedType(typeof(VimException));

         // Collection of VimException is always on. writeErrors then adds non-terminating handling
         // when there is a handler, or pass-through when there is none.
         if (writeErrors)
         {
            // Always non-terminating or passthrough depending on the presence of a write handler.
            if (writeHandler != null)
            {
               SetNonTerminatingType(typeof(VimException));
            }
            else
            {
               SetPassThroughType(typeof(VimException));
            }

         }

         if (throwErrors)
         {
            // The terminating filters are checked first in ProcessError. So with throwErrors every
            // VimException throws before it can be collected or handed to the handler.
            SetTerminatingType(typeof(VimException));
         }
      }

      #region Lists

      /// <summary>
      /// When this is null, errors that match a non-terminating filter are thrown instead of handed
      /// off.
      /// </summary>
      private ErrorHandler _nonTerminatingHandler;

      /// <summary>
      /// Entries are only ever appended in this class. CollectedErrors exposes this same list.
      /// </summary>
      private readonly List<VimException> _collectedErrorList = new List<VimException>();

      /// <summary>
      /// Type filters match by IsInstanceOfType, so a base type also matches every derived
      /// exception. Duplicates are allowed and harmless, because matching stops at the first hit.
      /// </summary>
      private readonly List<Type> _terminatingTypeList = new List<Type>();
      private readonly List<Type> _nonTerminatingTypeList = new List<Type>();
      private readonly List<Type> _collectedTypeList = new List<Type>();
      private readonly List<Type> _passThroughTypeList = new List<Type>();

      /// <summary>
      /// Error ID filters use string ==, which is an ordinal, case-sensitive comparison.
      /// </summary>
      private readonly List<string> _terminatingErrorIdList = new List<string>();
      private readonly List<string> _nonTerminatingErrorIdList = new List<string>();
      private readonly List<string> _collectedErrorIdList = new List<string>();
      private readonly List<string> _passThroughErrorIdList = new List<string>();

      // This list it NOT sorted. To allow defining a transformation based on an exception inheritance,
      // the child type needs to be added before its parent (can be traversed linearly)
      private readonly List<KeyValuePair<Type, VimExceptionSeverity>> _typeBasedTransformList = 
         new List<KeyValuePair<Type, VimExceptionSeverity>>();
      /// <summary>
      /// Dictionary.Add throws ArgumentException for an error ID that is already registered, and
      /// ArgumentNullException for a null ID.
      /// </summary>
      private readonly Dictionary<string, VimExceptionSeverity> _errorIdBasedTransformList =
         new Dictionary<string, VimExceptionSeverity>();

      #endregion

      #region Constructors

      /// <summary>
      /// Standard constructor which is suitable for most cmdlets
      /// initializes the error lists to the following default:
      /// - Collector collects VimExceptions
      /// - If a handler is provided, VimExceptions are non-terminating
      /// - If no handler is provided will all Cmdlet VimExceptions are passthrough
      /// Lists can be changed after initialization using the Setter methods.
      /// </summary>
      /// <param name="nonTerminatingHandler">Handler used to write errors in a non-terminating fashion.
      /// This would usually be an instance method of the PSCmdlet (WriteError).
      /// It can be created dynamically using the
      /// CoreServiceFactory.CoreService.ObjectProvider.GetScriptObject or can directly call
      /// the PSCmdlet.WriteError method.
      /// If null, errors will be handled using PassThrough in all cases.</param>
      public StandardErrorCallback(ErrorHandler nonTerminatingHandler)
      {
         _nonTerminatingHandler = nonTerminatingHandler;
      }

      /// <summary>
      /// Sets the original error handler to null
      /// </summary>
      public StandardErrorCallback() : this(nonTerminatingHandler: null)
      {
      }

      /// <summary>
      /// Adds the listed types to the terminating errors type filter.
      /// All errors of a given type should be handled as terminating errors.
      /// </summary>
      /// <param name="typeList">Type List for Terminating Errors.
      /// One likely type is VimExceptionHandler for cmdlet errors.</param>
      public StandardErrorCallback SetTerminatingType(params Type[] typeList)
      {
         SetTypeFilter(typeList, _terminatingTypeList);
         return this; // builder pattern
      }

      /// <summary>
      /// Adds the listed error IDs to the terminating errors filter.
      /// All errors with this ID should be handled as terminating errors
      /// </summary>
      /// <param name="errorIdList">Error Id List for Terminating Errors</param>
      public StandardErrorCallback SetTerminatingVimType(params string[] errorIdList)
      {
         SetVimTypeFilter(errorIdList, _terminatingErrorIdList);
         return this; // builder pattern
      }

      /// <summary>
      /// Adds the listed types to the non-terminating errors type filter.
      /// All errors of a given type should be handled as non-terminating errors.
      /// This would normally be an instance method on the PSCmdlet (WriteError).
      /// </summary>
      /// <param name="typeList">Type List for Non-Terminating Errors.
      /// One likely type is VimExceptionHandler for cmdlet errors.</param>
      public StandardErrorCallback SetNonTerminatingType(params Type[] typeList)
      {
         SetTypeFilter(typeList, _nonTerminatingTypeList);
         return this; // builder pattern
      }

      /// <summary>
      /// Adds the listed error IDs to the non-terminating errors filter.
      /// All errors with this ID should be handled as non-terminating errors
      /// </summary>
      /// <param name="errorIdList">Error Id List for Non-Terminating Errors</param>
      public StandardErrorCallback SetNonTerminatingVimType(params string[] errorIdList)
      {
         SetVimTypeFilter(errorIdList, _nonTerminatingErrorIdList);
         return this; // builder pattern
      }

      /// <summary>
      /// Adds the listed types to the collected errors type filter.
      /// All errors of a given type should be handled as collected errors.
      /// Note that collected errors can still be terminating or passed to the non-terminating event
      /// handler based on the other filters
      /// </summary>
      /// <param name="typeList">Type List for Collected Errors</param>
      public StandardErrorCallback SetCollectedType(params Type[] typeList)
      {
         SetTypeFilter(typeList, _collectedTypeList);
         return this; // builder pattern
      }

      /// <summary>
      /// Adds the listed error IDs to the collected errors filter.
      /// All errors with this ID should be handled as collected errors
      /// </summary>
      /// <param name="errorIdList">Error Id List for Collected Errors</param>
      public StandardErrorCallback SetCollectedVimType(params string[] errorIdList)
      {
         SetVimTypeFilter(errorIdList, _collectedErrorIdList);
         return this; // builder pattern
      }

      /// <summary>
      /// Adds the listed types to the pass-through errors type filter.
      /// All types of these errors should be handled as pass-through errors.
      /// Leave the list empty to not use this filter at all (only option or always-accept filter)
      /// Other filters (terminating, non-terminating or collect) are not subject to this, they
      /// should be always set as required.
      /// </summary>
      /// <param name="typeList">Type List for Pass-Through Errors</param>
      public StandardErrorCallback SetPassThroughType(params Type[] typeList)
      {
         SetTypeFilter(typeList, _passThroughTypeList);
         return this; // builder pattern
      }

      /// <summary>
      /// Adds the listed error IDs to the pass-through errors filter.
      /// All errors with this ID should be handled as pass-through errors
      /// </summary>
      /// <param name="errorIdList">Error Id List for Pass-Through Errors</param>
      public StandardErrorCallback SetPassThroughVimType(params string[] errorIdList)
      {
         SetVimTypeFilter(errorIdList, _passThroughErrorIdList);
         return this; // builder pattern
      }

      /// <summary>
      /// Add a transformation for an Exception derived type to a new VimException Severity.
      /// The transform is done on the emitting type (not derived) to support compatibility between the
      /// Terminating and NonTerminating handling methods.
      /// For example when using a cmdlet error handling model, it is possible for a generic
      /// cmdlet shell to convert VimExceptions into TerminatingErrors. Converting the derived error
      /// into a non-terminating version will allow the shell to deal with the error appropriately.
      /// 
      /// Provider specific exceptions are converted into VimException internally, deep with a ProcessTermination
      /// for commands not using the “apply to all” model.
      /// As a result you cannot directly use filters to terminate on all derived types, but you can
      /// use a transformation for group handling.
      /// </summary>
      /// <param name="type">Exception derived type to be transformed</param>
      /// <param name="toSeverity">New Vim Exception Severity</param>
      public StandardErrorCallback SetTransformation(Type type, VimExceptionSeverity toSeverity)
      {
         // Keeps the list ordered so that each type comes before any registered type derived from
         // it. Transform relies on that order.
         var newPair = new KeyValuePair<Type, VimExceptionSeverity>(type, toSeverity);

         var i = 0;
         for (; i<_typeBasedTransformList.Count; i++)
         {
            // IsSubclassOf is false for the type itself, which is why equality needs its own
            // branch. The new type goes in front of its first registered descendant. For example,
            // with [B], where B derives from A, adding A gives [A, B].
            if (_typeBasedTransformList[i].Key.IsSubclassOf(type))
            {
               _typeBasedTransformList.Insert(i, newPair);
               break;
            }
            else if (_typeBasedTransformList[i].Key == type)
            {
               // Re-registering a type that the scan reaches throws, rather than silently
               // replacing its severity.
               throw new ArgumentException(
                  $"Unexpected error: A transformation is already defined for type {type}");
            }
         }

         // i only reaches Count when no descendant was found, so the new type is appended.
         if (i == _typeBasedTransformList.Count)
         {
            _typeBasedTransformList.Add(newPair);
         }

         return this; // builder pattern
      }

      /// <summary>
      /// Add a transformation for an Exception derived type to a new VimException Severity.
      /// The transform is done on the emitting type (not derived) to support compatibility between the
      /// Terminating and NonTerminating handling methods.
      /// For example when using a cmdlet error handling model, it is possible for a generic
      /// cmdlet shell to convert VimExceptions into TerminatingErrors. Converting the derived error
      /// into a non-terminating version will allow the shell to deal with the error appropriately.
      /// 
      /// Provider specific exceptions are converted into VimException internally, deep with a ProcessTermination
      /// for commands not using the “apply to all” model.
      /// As a result you cannot directly use filters to terminate on all derived types, but you can
      /// use a transformation for group handling.
      /// </summary>
      /// <param name="errorId">Error Id to be transformed</param>
      /// <param name="toSeverity">New Vim Exception Severity</param>
      public StandardErrorCallback SetTransformation(string errorId, VimExceptionSeverity toSeverity)
      {
         _errorIdBasedTransformList.Add(errorId, toSeverity);
         return this; // builder pattern
      }

      #endregion

      #region Error Processing

      /// <summary>
      /// ProcessError is responsible for retrieving a new VimException, apply all transformation
      /// and then compare with all the different filters (TERMINATING => COLLECTED => NON TERMINATING => PASSTHROUGH).
      /// </summary>
      /// <param name="ex">VimException to be processed</param>
      /// <exception cref="VimException">If the exception has been categorized as terminating.</exception>
      /// <returns>True if the exception should be passthrough.</returns>
      public bool ProcessError(VimException ex)
      {
         // Severity is rewritten on the caller's exception object itself, before any filter is
         // checked.
         Transform(ex);

         var isPassThrough = false;

         // Terminating errors throw before the collected step, so they never appear in
         // CollectedErrors.
         if (IsErrorFilterCompatible(ex, _terminatingTypeList) ||
             IsErrorFilterCompatible(ex, _terminatingErrorIdList))
         {
            // Do not continue.
            throw ex;
         }

         // The steps below are not exclusive. An error that matches both the collected and the
         // non-terminating filters is stored and also sent to the handler.
         if (IsErrorFilterCompatible(ex, _collectedTypeList) || IsErrorFilterCompatible(ex, _collectedErrorIdList))
         {
            isPassThrough = true;
            _collectedErrorList.Add(ex);
         }

         if (IsErrorFilterCompatible(ex, _nonTerminatingTypeList) || IsErrorFilterCompatible(ex, _nonTerminatingErrorIdList))
         {
            isPassThrough = true;

            // Without a handler the error is thrown, even if it was just added to the collected
            // list.
            if (_nonTerminatingHandler != null)
            {
               // unless null handler (passthrough) we delegate as a non terminating error
               _nonTerminatingHandler(ex);
            }
            else
            {
               // return as terminating to have the same effect as WriteError with no ErrorAction
               throw ex;
            }
         }

         // Pass-through filters are only consulted when the error was collected or handled as
         // non-terminating. A match there turns the result back to false. An error matching no
         // filter at all returns false.
         if (isPassThrough)
         {
            if (IsErrorFilterCompatible(ex, _passThroughTypeList) || IsErrorFilterCompatible(ex, _passThroughErrorIdList))
            {
               isPassThrough = false;
            }
         }

         return isPassThrough;
      }

      /// <summary>
      /// Contains all the collected VimException errors which have been stored.
      /// Errors are not kept in the final list if they have been re-thrown as terminating errors.
      /// </summary>
      public ICollection<VimException> CollectedErrors
      {
         get
         {
            // Returns the internal list itself, so callers see later additions and can modify it.
            return _collectedErrorList;
         }
      }

      #endregion

      #region Private Functions

      /// <summary>
      /// Adds the given types to a specific filter.
      /// </summary>
      /// <param name="argList">user defined types</param>
      /// <param name="filterList">filter to be extended</param>
      private static void SetTypeFilter(Type[] argList, List<Type> filterList)
      {
         // AddRange throws ArgumentNullException when params receives an explicit null array.
         filterList.AddRange(argList);
      }

      /// <summary>
      /// Adds the given error IDs to a specific filter.
      /// </summary>
      /// <param name="argList">user defined types</param>
      /// <param name="filterList">filter to be extended</param>
      private static void SetVimTypeFilter(string[] argList, List<string> filterList)
      {
         filterList.AddRange(argList);
      }

      /// <summary>
      /// Checks if the given exception is compliant with any exception registered as
      /// part or a given filter type.
      /// </summary>
      /// <param name="exception">VimException to be checked</param>
      /// <param name="filterList">Filter list to compare with.</param>
      /// <returns></returns>
      private static bool IsErrorFilterCompatible(VimException exception, List<Type> filterList)
      {
         var vimExceptionCompatible = false;
         
         foreach (var filter in filterList)
         {
            // Subclasses match. For example, a VimException filter accepts every exception derived
            // from VimException.
            if (filter.IsInstanceOfType(exception))
            {
               vimExceptionCompatible = true;
               break;
            }
         }

         return vimExceptionCompatible;
      }

      /// <summary>
      /// Checks if the given exception is compliant with any exception error Id registered as
      /// part or a given filter type.
      /// </summary>
      /// <param name="exception">VimException to be checked</param>
      /// <param name="filterList">Filter list to compare with.</param>
      /// <returns></returns>
      private static bool IsErrorFilterCompatible(VimException exception, List<string> filterList)
      {
         var vimExceptionCompatible = false;

         foreach (var filter in filterList)
         {
            // A null ErrorId only matches a null entry in the filter.
            if (filter == exception.ErrorId)
            {
               vimExceptionCompatible = true;
               break;
            }
         }

         return vimExceptionCompatible;
      }

      /// <summary>
      /// Transform the exception object by severity when a transformation exists.
      /// </summary>
      /// <param name="ex">VimException to be transformed.</param>
      private void Transform(VimException ex)
      {
         var severity = ex.Severity;
         var hasBeenTransformed = false;

         if (ex.ErrorId != null)
         {
            // On a miss, TryGetValue sets severity to the default value. The hasBeenTransformed
            // flag keeps that value from being written back.
            if (_errorIdBasedTransformList.TryGetValue(ex.ErrorId, out severity))
            {
               hasBeenTransformed = true;
            }
         }

         // An error ID transformation takes precedence, and type-based ones are then skipped.
         if (!hasBeenTransformed)
         {
            // Lookup the list and iterate until the relationship is broken.
            foreach (var kv in _typeBasedTransformList)
            {
               // An exact type match wins and ends the scan.
               if (kv.Key == ex.GetType())
               {
                  severity = kv.Value;
                  hasBeenTransformed = true;
                  break;
               }
               else if (kv.Key.IsSubclassOf(ex.GetType()))
               {
                  // Every ancestor of the exception type sits before any type derived from it, so
                  // nothing past this entry can still apply.
                  break;
               }
               else if (ex.GetType().IsSubclassOf(kv.Key))
               {
                  // Ancestors keep overriding in list order, so the most specific registered
                  // ancestor decides. With [A, B], an exception of type C that derives from B gets
                  // B's severity.
                  severity = kv.Value;
                  hasBeenTransformed = true;
               }
            }
         }

         if (hasBeenTransformed)
         {
            ex.Severity = severity;
         }
      }

      #endregion
   }
}
