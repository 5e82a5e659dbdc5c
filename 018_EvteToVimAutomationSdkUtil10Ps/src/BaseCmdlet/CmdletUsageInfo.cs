/*
 * Collects per-invocation usage statistics for a cmdlet: which parameters were used and how, plus
 * counters and timestamps. BaseCmdlet updates these counters as objects are processed, written and
 * errors are reported. Setters are either internal or check that the calling assembly's name
 * starts with "EvteTo.VimAutomation.", so outside code can read the values but not change them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
	/// <summary>
	/// Plain holder of four independent flags for one parameter; nothing here checks how they
	/// combine.
	/// </summary>
	public class ParameterUsageInfo
	{
		private String _name;
		public String Name
		{
			[DebuggerStepThrough]
			get{return _name;}
			[DebuggerStepThrough]
			set{_name = value;}
		}

		private Boolean _fromPipelie;
		public Boolean FromPipelie
		{
			[DebuggerStepThrough]
			get{return _fromPipelie;}
			[DebuggerStepThrough]
			set{_fromPipelie = value;}
		}

		private Boolean _byName;
		public Boolean ByName
		{
			[DebuggerStepThrough]
			get{return _byName;}
			[DebuggerStepThrough]
			set{_byName = value;}
		}

		private Boolean _fromProviderContext;
		public Boolean FromProviderContext
		{
			[DebuggerStepThrough]
			get{return _fromProviderContext;}
			[DebuggerStepThrough]
			set{_fromProviderContext = value;}
		}
	}

	/// <summary>
	/// Plain counters with no locking, so concurrent updates are not synchronized.
	/// </summary>
	public class CmdletUsageInfo
	{
		private readonly List<ParameterUsageInfo> _parametersUsed = new List<ParameterUsageInfo>();

		/// <summary>
		/// Assemblies whose name starts with "EvteTo.VimAutomation." get the mutable list. All
		/// other callers get a read-only wrapper over that same list, so later additions still show
		/// through it.
		/// </summary>
		public ICollection<ParameterUsageInfo> ParametersUsed
		{
			get
			{
				ICollection<ParameterUsageInfo> _retVal = _parametersUsed;
				if (!Assembly.GetCallingAssembly().GetName().Name.StartsWith("EvteTo.VimAutomation."))
				{
					_retVal = _parametersUsed.AsReadOnly();
				}

				return _retVal;
			}
		}

		private DateTime _beginProcessingStartTime;
		public DateTime BeginProcessingStartTime
		{
			[DebuggerStepThrough]
			get{return _beginProcessingStartTime;}
			[DebuggerStepThrough]
			internal set{_beginProcessingStartTime = value;}
		}

		/// <summary>
		/// BaseCmdlet sets this to DateTime.Now as the last step of EndProcessingErrorHandled,
		/// after the base call has run.
		/// </summary>
		private DateTime _endProcessingStartTime;
		public DateTime EndProcessingStartTime
		{
			[DebuggerStepThrough]
			get{return _endProcessingStartTime;}
			[DebuggerStepThrough]
			set
			{
				//only assemblies of this product may change the value
				if (!Assembly.GetCallingAssembly().GetName().Name.StartsWith("EvteTo.VimAutomation."))
				{
					// A caller from another assembly gets no exception; the assignment is simply
					// ignored.
					return;
				}

				_endProcessingStartTime = value;
			}
		}

        private Int32 _processRecordCalls;
		public Int32 ProcessRecordCalls
		{
			[DebuggerStepThrough]
			get{return _processRecordCalls;}
			[DebuggerStepThrough]
			internal set{_processRecordCalls = value;}
		}

		/// <summary>
		/// BaseCmdlet.DoWorkEx adds the size of each dispatched object list; a null list adds
		/// nothing.
		/// </summary>
		private Int32 _objectsProcessed;
		public Int32 ObjectsProcessed
		{
			[DebuggerStepThrough]
			get { return _objectsProcessed; }
			[DebuggerStepThrough]
			internal set { _objectsProcessed = value; }
		}



		/// <summary>
		/// Incremented once for each object that passes the output filter and reaches the base
		/// WriteObject.
		/// </summary>
		private Int32 _objectsProduced;
		public Int32 ObjectsProduced
		{
			[DebuggerStepThrough]
			get{return _objectsProduced;}
			[DebuggerStepThrough]
			set
			{
				//only assemblies of this product may change the value
				if (!Assembly.GetCallingAssembly().GetName().Name.StartsWith("EvteTo.VimAutomation."))
				{
					return;
				}

				_objectsProduced = value;
			}
		}
		/// <summary>
		/// Incremented by BaseCmdlet.ThrowTerminatingError before it chooses how to throw.
		/// </summary>
		private Int32 _terminatingErrorsProduced;
		public Int32 TerminatingErrorsProduced
		{
			[DebuggerStepThrough]
			get{return _terminatingErrorsProduced;}
			[DebuggerStepThrough]
			internal set{_terminatingErrorsProduced = value;}
		}

		private Int32 _nonTerminatingErrorsProduced;
		public Int32 NonTerminatingErrorsProduced
		{
			[DebuggerStepThrough]
			get{return _nonTerminatingErrorsProduced;}
			[DebuggerStepThrough]
			internal set{_nonTerminatingErrorsProduced = value;}
		}

		/// <summary>
		/// BaseCmdlet.WriteObject subtracts the seconds each write took, so time spent writing
		/// output lowers this total.
		/// </summary>
		private Double _totalProcessRecordTime = 0;
		public Double TotalProcessRecordTime
		{
			[DebuggerStepThrough]
			get{return _totalProcessRecordTime;}
			[DebuggerStepThrough]
			internal set{_totalProcessRecordTime = value;}
		}
	}
}
