using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Sdk.Util10Ps.Resources;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
	/// <summary>
	/// This is the base class for all cmdlets..
	/// </summary>
	public abstract class BaseCmdlet
		:
		ErrorCallbackCmdletBase
	{
		/// <summary>
		/// Latest percentage reported per task Uid. Tasks that have not reported yet are absent, so
		/// they count as 0 in the average.
		/// </summary>
		private readonly Dictionary<String,Single>		_taskCompletionPercentage	= new Dictionary<String, Single>();
		/// <summary>
		/// Tasks from every ProcessRecord call pile up here and are waited for together in
		/// EndProcessingErrorHandled, unless ShouldRunAsync is set.
		/// </summary>
		private readonly List<TaskInterop> _taskList = new List<TaskInterop>();

		protected ObnSelector _obnSelector;
		protected MessageHelper				_messageHelper;
		protected ParameterBackupHelper 	_parameterBackupHelper;
		protected readonly OutputHelper 	_outputHelper;
		protected ParameterHelper 			_parameterHelper;
		protected readonly UidDispatchHelper _uidDispatchHelper;

		private List<String> _nonPipelineParameters = new List<String>();

		//this is just cached value, to prevent the fetching of the value from the env variable each time
		//and to prevent the caching of the env variable in the system, when a session-level env. variable is set
		private bool _reportProgressEnabled = true;
		private const String PowerCli_ProgressReporting_Disabled_VariableName = "PowerCli_ProgressReporting_Disabled";

		protected BaseCmdlet()
		{
			// Must be created first, because MessageHelper takes it in its constructor.
			_parameterBackupHelper	= new ParameterBackupHelper( this );
			_messageHelper			= new MessageHelper( this, _parameterBackupHelper );
			_parameterHelper 		= new ParameterHelper(this);
			_outputHelper 			= new OutputHelper(this);
			_uidDispatchHelper		= new UidDispatchHelper(this);
			_obnSelector			= new ObnSelector(this);
		}


		/// <summary>
		/// Factory hook so derived cmdlets can supply their own dispatcher. Each call builds a new
		/// instance.
		/// </summary>
		protected virtual ConnectionDispatchHelper CreateConnectionDispatchHelper(WriteNonTerminatingErrorDelegate writeNonTerminatingErrorDelegate)
		{
			return new ConnectionDispatchHelper(writeNonTerminatingErrorDelegate, true);
		}

		/// <summary>
		/// Selects objects by name.
		/// </summary>
		protected virtual void SelectObjectsByName()
		{
			this.Diagnostics.StartLogicalOperation(MyInvocation.MyCommand.Name + "-SelectObjectsByName");
			_obnSelector.SelectObjectsByName();
			this.Diagnostics.StopLogicalOperation();
		}

		/// <summary>
		/// Selects a server by name.
		/// </summary>
		protected virtual void SelectServerByName()
		{
			this.Diagnostics.StartLogicalOperation(MyInvocation.MyCommand.Name + "-SelectServerByName");
			_obnSelector.SelectServerByName();
			this.Diagnostics.StopLogicalOperation();
		}

		/// <summary>
		/// Please migrate your code to implement <see cref="TryValidateParameterListEx_OnProcessRecord()"/> instead.
		/// </summary>
		[Obsolete("Use TryValidateParameterListEx_OnProcessRecord instead")]
		protected virtual void TryValidateParameterList_OnProcessRecord()
		{}

		/// <summary>
		/// Validates the parameter combination given to the process record method. This is ensured
		/// inside PowerShell. When the method returns false, ProcessRecord will not be processed.
		/// </summary>
		/// <returns>Returns true, if ProcessRecord will continue normally. If false is returned, ProcessRecord will not be executed</returns>
		protected virtual Boolean TryValidateParameterListEx_OnProcessRecord()
		{
			TryValidateParameterList_OnProcessRecord();

			return true;
		}
		
		/// <summary>
		/// Validates the parameter combination given to the BeginProcessing method. 
		/// Any method's parameter restrictions can be implemented here.
		/// </summary>
		protected virtual void TryValidateParameterList_OnBeginProcessing()
		{}

		/// <summary>
		/// Clears the pipeline-score cache entries.
		/// This method is executed once for every cmdlet, after the last 
		/// object from the pipeline is processed, or before any object is processed
		/// depending on pipeline position 
		/// </summary>
		protected virtual void ClearPipelineScopedCache()
		{}

		/// <summary>
		/// Binds the right parameters of this cmdlet. This call is located here to being able
		/// to bind parameters after the connection to the server is established.
		/// </summary>
		protected virtual void BindParameters()
		{}

		/// <summary>
		/// Non-parallel dispatch reaches this through DoWorkEx, so such cmdlets must override it or
		/// every record fails here.
		/// </summary>
		protected virtual List<TaskInterop> DoWork(VIConnection connection, List<VIObjectCoreInterop> moList)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Writes the result of the cmdlet to the pipeline. Strings are written as a whole,
		/// other objects are enumerated.
		/// </summary>
		protected virtual void DoWrite( Object obj, String connectionId )
		{
			// Null results are dropped. Strings go out whole because the WriteObject overload
			// below treats any IEnumerable, string included, as a collection and would emit it
			// char by char.
			if( obj != null )
			{
				if( obj is String )
				{
					WriteObject( obj, false );
				}
				else
				{
					WriteObject( obj, true );
				}
			}
		}

		/// <summary>
		/// Returns the connections on which the Cmdlet should work, or null if none are given by parameter.
		/// </summary>
		public virtual List<VIConnection> ConnectionListFromParameter
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of MO's on which the cmdlet should work on, if this property is neither overwritten,
		/// nor the global cmdlet parameter ObjectList is null. Can be null if the overwritten property in
		/// the cmdlet returns always Null!
		/// </summary>
		/// <param name="moList">A new blank MoList with initialized attributes, all set to default Values for the individual cmdlet.</param>
		protected virtual void GetMoListFromCmdletParameter( out IList<VIObjectCoreInterop> moList, out String parameterName, out Boolean isServerParameterObnOnly )
		{
			// An override may return null, which is treated the same as the default empty
			// parameter set.
			MoListParameters retVal = GetMoListFromCmdletParameter() ?? new MoListParameters( false );
			moList = retVal.GetMoList();
			parameterName = retVal.GetParameterName();
			isServerParameterObnOnly = retVal.GetIsServerParameterObnOnly();
		}

		/// <summary>
		/// Returns a list of MO's on which the cmdlet should work on, if this property is neither overwritten,
		/// nor the global cmdlet parameter ObjectList is null. Can be null if the overwritten property in
		/// the cmdlet returns always Null!
		/// </summary>
		/// <returns>New blank MoList with initialized attributes, all set to default Values for the indifvidual cmdlet..</returns>
		protected virtual MoListParameters GetMoListFromCmdletParameter()
		{
			return new MoListParameters(false);
		}

		/// <summary>
		/// Returns true if a cmdlet should run asynchronously.
		/// </summary>
		protected virtual Boolean ShouldRunAsync
		{
			get
			{
				return false;
			}
		}

		protected virtual void AfterDoWork( VIConnection connection, List<VIObjectCoreInterop> moList )
		{}

		protected virtual void BeforeDoWork( VIConnection connection, List<VIObjectCoreInterop> moList )
		{}

		protected List<TaskInterop> DoWorkEx( VIConnection connection, List<VIObjectCoreInterop> moList )
		{
			// Re-read on every dispatch, so a change to the variable during the session takes
			// effect on the next record.
			_reportProgressEnabled = IsReportingProgressEnabled();

			//considering that moList would be null if 'isServerParameterObnOnly' is false
			//in cases when it is only server name, but not whole list of objects
			if (moList != null)
			{
				// moList is null when only a server name was given, and then no objects are
				// counted.
				UsageInfo.ObjectsProcessed += moList.Count;
			}

			BeforeDoWork(connection, moList);
			List<TaskInterop> returnList;
			try
			{
				returnList = DoWork(connection, moList);
			}
			catch (Exception ex)
			{
				// The connection id is stamped before the rethrow so error records can name the
				// server. AfterDoWork is skipped when DoWork throws.
				MessageHelper.StampExceptionWithConnectionId(ex, connection);
				throw;
			}
			AfterDoWork(connection, moList);
			return returnList;
		}

		/// <summary>
		/// Check whether the reporting of progress is enabled.
		/// The logic for this feature is as follows:
		///		If the environment variable "PowerCli_ProgressReporting_Disabled" is not defined,
		///		    the progress reporting should be enabled.
		///		If the environment variable "PowerCli_ProgressReporting_Disabled" is defined and has a value of "true",
		///		    the progress should be disabled.
		///		Any other cases, when the PowerCli_ProgressReporting_Disabled has value, i.e. "123", or "false", should enable the progress reporting.
		/// </summary>
		private Boolean IsReportingProgressEnabled()
		{
			return !GetProgressReportingDisabledVariableValue();
		}

		private Boolean GetProgressReportingDisabledVariableValue()
		{
			//the environment variable is not defined
			//there is no problem if the returned env variable value is an empty string, we can proceed in this case
			String envVar = Environment.GetEnvironmentVariable(PowerCli_ProgressReporting_Disabled_VariableName);

			// Only "true", trimmed and in any case, disables progress. For example " TRUE "
			// disables it. Null, "", "false" and "1" all keep it enabled.
			return ("true".Equals(envVar?.Trim(), StringComparison.OrdinalIgnoreCase));
		}

		protected override void ProcessRecordErrorHandled()
		{
			base.ProcessRecordErrorHandled();

			// Pipeline strings that could not be transformed stop the record before any server or
			// object selection is tried.
			if (!KindOfValidatePipelineParameters())
			{
				return;
			}

			try
			{
				// The server is selected before BindParameters so binding can use the connection.
				// Objects are resolved by name only after binding.
				SelectServerByName();
				BindParameters();
				SelectObjectsByName();
				_parameterHelper.TryValidateMandatoryParameterList();

				// Returning false skips dispatch, but the finally block still restores the
				// parameters.
				if (TryValidateParameterListEx_OnProcessRecord())
				{
					_uidDispatchHelper.RemoveUids();
                    IList<VIObjectCoreInterop> objectList;
					String parameterName = null;
					Boolean isServerParameterObnOnly;
					GetMoListFromCmdletParameter(out objectList, out parameterName,out isServerParameterObnOnly);

					// Connections given by parameter take precedence over the default connection
					// list.
					Boolean isConnectionExistsInParameters = ConnectionListFromParameter != null;
					IList<VIConnection> connectionList = (isConnectionExistsInParameters) ? ConnectionListFromParameter : GetDefaultConnectionList();

					//if this is a parallel connection executor call the other overload
					if (this is ParallelConnectionExecutor)
					{
						// Parallel executors receive the cmdlet itself. All other cmdlets are
						// dispatched through the DoWorkEx delegate.
						AddTaskList(CreateConnectionDispatchHelper(_messageHelper.WriteNonTerminatingError)
							.DispatchObjects((ParallelConnectionExecutor)this, _uidDispatchHelper, connectionList, isConnectionExistsInParameters, objectList, parameterName, isServerParameterObnOnly));
					}
					else
					{
						AddTaskList(CreateConnectionDispatchHelper(_messageHelper.WriteNonTerminatingError)
							.DispatchObjects(DoWorkEx, _uidDispatchHelper, connectionList, isConnectionExistsInParameters, objectList, parameterName, isServerParameterObnOnly));
					}
				}
			}
			catch (ObnRecordProcessingFailedException)
			{ }
			finally
			{
				// Restores the values saved in BeginProcessing so the next pipeline record starts
				// from the same parameters, even when a record fails. A swallowed
				// ObnRecordProcessingFailedException still reaches the completion log below.
				_parameterBackupHelper.RestoreParameters();
			}

			//without dispatching it is called in every run of process record
			var cmdletAttribute = GetType().GetCustomAttributes(typeof(CmdletAttribute), false)[0] as CmdletAttribute;
			// Requires a CmdletAttribute on the concrete type; indexing [0] throws if it is
			// missing.
			_messageHelper.LogVerbose(null, String.Format(Strings.Core_BaseCmdlet_ProcessRecord_OperationComplete, cmdletAttribute.VerbName + "-" + cmdletAttribute.NounName));
		}

		protected override void BeginProcessingErrorHandled()
		{
			base.BeginProcessingErrorHandled();

			// The ParameterBackupHelper and validation methods should be called in BeginProcessing
			// because passing pipeline input indirectly via pipeline binding is provided in BeginProcessing.
			// Since the validation methods are executed in BeginProcessing, it is more safely
			// and correct to backup the cmdlet parameters here.
			if (MyInvocation.PipelinePosition == 1)
				ClearPipelineScopedCache();

			// Validation and the parameter snapshot both happen here, once per pipeline. The cache
			// is cleared here only at the first pipeline position and at the end only at the last
			// one.
			TryValidateParameterList_OnBeginProcessing();
			_parameterBackupHelper.SaveParameters();

			// Names bound at this point are treated as non-pipeline parameters. Anything bound
			// later is treated as pipeline input by KindOfValidatePipelineParameters.
			_nonPipelineParameters = GetBoundParameters();
		}

		protected override void EndProcessingErrorHandled()
		{
			try
			{
				// In async mode the task objects were already written in AddTaskList and nothing
				// is waited for.
				if (!ShouldRunAsync)
				{
					if (_taskList != null)
					{
						// Tasks are grouped per client so each group is waited on with one
						// WaitForTask call.
						Dictionary<String, List<TaskInterop>> mosByClient = ClientMapper.GetMosByClient(_taskList);

						//for MS: invoking tasks by client
						foreach (String clientId in mosByClient.Keys)
						{
							List<TaskInterop> tasks = mosByClient[clientId];

							foreach (TaskInterop task in tasks)
							{
								// Emits an initial progress update for every task before waiting;
								// results are not written at this stage.
								ProgressCallback(task, null, false);
							}

							// Caught per client, so a failure on one client does not stop waiting
							// on the others. The saved parameters are attached to the error before
							// it is reported.
							try
							{
								CoreServiceFactory.CoreService.TaskService.WaitForTask(tasks.ToArray(), ProgressCallback);
							}
							catch (VimException ex)
							{
								_messageHelper.AddParametersData(ex, _parameterBackupHelper.AllSavedParameters);

								CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
							}
						}
					}
				}
			}
            finally
			{
				// Runs even if waiting throws, so the last command in the pipeline always clears
				// the cache.
				if (MyInvocation.PipelinePosition == MyInvocation.PipelineLength)
					ClearPipelineScopedCache();
			}

            // Runs after all tasks have finished, so Uids removed during dispatch are no longer
            // reported.
            ReportNotFoundUids();

			base.EndProcessingErrorHandled();

			//store end processing time
			UsageInfo.EndProcessingStartTime = DateTime.Now;
		}

		/// <summary>
		/// Overrides the default behaviour to help with logging and stats calculation
		/// </summary>
		/// <param name="obj"></param>
		protected void WriteObject(Object obj)
		{
			//checks if settings allow writing object and if the object matches the ViObjectType parameter (if present)
			if (_outputHelper.ShouldWriteObject(obj))
			{
				// Time spent inside base.WriteObject, which includes downstream pipeline work, is
				// subtracted from TotalProcessRecordTime. If a write takes 0.2 s, then 0.2 is
				// deducted.
				DateTime start = DateTime.Now;
				this.Diagnostics.WriteInfo("Cmdlet '" + MyInvocation.MyCommand.Name + "' is writing object.", obj);

				//call the overridden WriteObject method
				base.WriteObject(obj);

				//stats
				UsageInfo.TotalProcessRecordTime -= (DateTime.Now - start).TotalSeconds;
				UsageInfo.ObjectsProduced++;
			}
		}

		/// <summary>
		/// Overrides the default behaviour to help with logging and stats calculation
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="enumerateCollection"></param>
		protected void WriteObject(Object obj, Boolean enumerateCollection)
		{
			// With enumeration every element is filtered and counted on its own. A non-enumerable
			// object is filtered as a single item.
			if (enumerateCollection)
			{
				if (obj is IEnumerable)
				{
					foreach (Object o in (IEnumerable) obj)
					{
						//checks if settings allow writing object and if the object matches the ViObjectType parameter (if present)
						if (_outputHelper.ShouldWriteObject(o))
						{
							DateTime start = DateTime.Now;
							this.Diagnostics.WriteInfo("Cmdlet '" + MyInvocation.MyCommand.Name + "' is writing object.", o);

							//call the overridden WriteObject method
							base.WriteObject(o);

							//stats
							UsageInfo.TotalProcessRecordTime -= (DateTime.Now - start).TotalSeconds;
							UsageInfo.ObjectsProduced++;
						}
					}
				}
				else
					//checks if settings allow writing object and if the object matches the ViObjectType parameter (if present)
					if (_outputHelper.ShouldWriteObject(obj))
					{
						DateTime start = DateTime.Now;
						this.Diagnostics.WriteInfo("Cmdlet '" + MyInvocation.MyCommand.Name + "' is writing object.", obj);

						//call the overridden WriteObject method
						base.WriteObject(obj);

						//stats
						UsageInfo.TotalProcessRecordTime -= (DateTime.Now - start).TotalSeconds;
						UsageInfo.ObjectsProduced++;
					}
			}
			else
			{
				// Without enumeration the object goes out unfiltered by ShouldWriteObject and
				// counts as one produced object.
				DateTime start = DateTime.Now;
				this.Diagnostics.WriteInfo("Cmdlet '" + MyInvocation.MyCommand.Name + "' is writing object.", obj);

				//call the overridden WriteObject method
				base.WriteObject(obj, enumerateCollection);

				//stats
				UsageInfo.TotalProcessRecordTime -= (DateTime.Now - start).TotalSeconds;
				UsageInfo.ObjectsProduced++;
			}
		}

		/// <summary>
		/// Override the default beavior of WriteError to extend it with our specific functionality
		/// </summary>
		/// <param name="record"></param>
		[Obsolete("This method should not be used by vim cmdlets. Use WriteNonTerminatingError method instead - it adds aditional info to enrich logging.", true)]
		public new void WriteError(ErrorRecord record)
		{
			// Since the VimException stamps the Uid, we need to be sure that the record is 
			// VimException. Otherwise we are using the base class method.
			if (record.Exception is VimException)
			{
				// Use the same logic as the ProcessError method from the CoreService
				_messageHelper.WriteNonTerminatingError((VimException)record.Exception);
				return;
			}
			base.WriteError(record);
		}

		/// <summary>
		/// Override the default behavior of ThrowTerminatingError to extend it with our specific functionality
		/// </summary>
		/// <param name="record"></param>
		[Obsolete("This method should not be used by vim cmdlets. Use ThrowTerminatingError(VimException ex) method instead - it adds aditional info to enrich logging.", true)]
		public new void ThrowTerminatingError(ErrorRecord record)
		{
			// Counted before the type check, so both the VimException path and the base path are
			// counted.
			UsageInfo.TerminatingErrorsProduced++;
			// Since the VimException stamps the Uid, we need to be sure that the record is 
			// VimException. Otherwise we are using the base class method.
			if (record.Exception is VimException)
			{
				// Use the same logic as the ProcessError method from the CoreService
				_messageHelper.ThrowTerminatingError((VimException)record.Exception);
				return;
			}
			base.ThrowTerminatingError(record);
		}

		protected override void WriteNonTerminatingEventToUi(VimException ex)
		{
			UsageInfo.NonTerminatingErrorsProduced++;
			_messageHelper.WriteNonTerminatingEventToUi(ex);
		}
		
		/// <summary>
		/// Computes the PercentComplete value as the average completion of all tasks
		/// monitored by this cmdlet, capped at 100.
		/// </summary>
		/// <param name="percentComplete"></param>
		/// <param name="taskUid"></param>
		/// <returns></returns>
		private Single ComputePercentComplete( Single percentComplete, String taskUid )
		{
			// With no tracked tasks the result is always 0.
			if ( _taskList != null && _taskList.Count > 0 )
			{
				if ( taskUid != null )
				{
					// A later report for the same Uid replaces the earlier value. A null Uid adds
					// nothing but still produces an average.
					_taskCompletionPercentage[taskUid] = percentComplete;
				}

				float count = 0;
				foreach ( Single item in _taskCompletionPercentage.Values )
				{
					count += item;
				}

				// The average is over all tracked tasks. For 3 tasks reporting 50 and 100, the
				// result is 150 / 3 = 50. The cap keeps the value within the 0 to 100 range of a
				// progress bar.
				Single complete = count / _taskList.Count;

				if ( complete > 100 )
				{
					complete = 100;
				}

				return complete;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Progress-Callback to ask for Status-Updates of tasks which are at the server-side.
		/// </summary>
		/// <param name="task"></param>
		protected virtual void ProgressCallback( Task task, Object result, Boolean writeResultToScreen )
		{
			// Masking off the sign bit keeps the activity id non-negative, which ProgressRecord
			// requires. Because the id comes from the command name, every update goes to the same
			// progress bar.
			Int32 actId = MyInvocation.MyCommand.Name.GetHashCode() & Int32.MaxValue;

			Single percentComplete = ComputePercentComplete( task.PercentComplete, task.Uid );

			ProgressRecord pr = new ProgressRecord( actId, (String.IsNullOrEmpty( task.Description ) ? MyInvocation.MyCommand.Name : task.Description), Strings.Core_BaseCmdlet_ProgressCallback_PercentComplete + percentComplete.ToString() );

			// If progress bar reaches 100 percent the complete flag is checked so it is hen deleted
			pr.PercentComplete = (Int32) percentComplete;

			if ( pr.PercentComplete >= 100 )
			{
				pr.RecordType = ProgressRecordType.Completed;
			}
			else
			{
				pr.RecordType = ProgressRecordType.Processing;
			}

			// Percentages are updated even when progress display is disabled, so the average stays
			// correct if it is re-enabled.
			if (_reportProgressEnabled)
			{
				base.WriteProgress( pr );
			}
			
			if( writeResultToScreen )
			{
				// Handling for asynchronous moves of multiple VMs/VMTXs
				if( result is CompositeConvertedTaskResult )
				{
					// A composite result is written one converted sub-result at a time.
					foreach( Object subTaskResult in (result as CompositeConvertedTaskResult).ConvertedTaskResults )
					{
						ProcessSingleResult( subTaskResult, task );
					}
				}
				else
				{
					ProcessSingleResult( result, task );
				}
			}
		}

		private void ProcessSingleResult( Object result, Task task )
		{
			// Successful results are written. Error results that are VimExceptions go to the error
			// service, and other error results are written as output. Tasks in any other state
			// write nothing.
			if( task.State == TaskState.Success )
			{
				DoWrite( result, DistinguishedName.GetConnectionDn( task.Uid ) );
			}
			else if( task.State == TaskState.Error )
			{
				if( result != null )
				{
					if( result is VimException )
					{
						CoreServiceFactory.CoreService.ErrorService.ProcessError( (VimException)result );
					}
					else
					{
						DoWrite( result, DistinguishedName.GetConnectionDn( task.Uid ) );
					}
				}
			}
		}

		public MessageHelper MessageHelper
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{return _messageHelper;}
		}

		private void AddTaskList(IEnumerable<TaskInterop> taskList)
		{
			if (taskList != null)
			{	
				_taskList.AddRange(taskList);
				
				// In async mode the task objects themselves are the output. A null task list is
				// ignored.
				if (ShouldRunAsync)
				{
					//if start tasks in async mode => write them to the pipeline
					foreach (TaskInterop task in taskList)
					{
						DoWrite(task, DistinguishedName.GetConnectionDn(task.Uid));
					}
				}
				//otherwise the tasks expect to be waited until the end of processing objects and write to the pipeline
			}
		}

		private List<VIConnection> GetDefaultConnectionList()
		{
			try
			{
				// A connection failure yields an empty list, so dispatch runs with no connections
				// instead of raising a second error.
				return TryGetDefaultConnectionList();
			}
			catch (ViServerConnectionException)
			{
				//according to PowerCli default behavior said 
				//do not overwrite error in such situations, users are expected to use connect explicitly
				return new List<VIConnection>();
			}
		}

		protected internal abstract List<VIConnection> TryGetDefaultConnectionList();

		/// <summary>
		/// Check for objects (added by the engine and excepctional flows) which uids are not removed in any path (removed by the UidDispatchHelper
		/// and report them as persistent errors if there are any). Objects may be not removed in case that uid doest represent object of current
		/// dispatch object type (such as datastore) and then pipeline flows are continued or if pipeline dispatch cycle was iterupted by ConnectionListFromParameter etc.
		/// </summary>
		private void ReportNotFoundUids()
		{
			// Uids that dispatch never removed are reported as not-found errors, matched against
			// the Uid property.
			_outputHelper.ReportErrorIfNotFound(_uidDispatchHelper.CollectedUidList, typeof(VIObjectCore).GetProperty("Uid"));
		}

		/// <summary>
		/// Gets the list of parameters bound by the calling code.  The parameter values can come
		/// from a number of sources (e.g. pipelien property binding, position and name bound, or
		/// default values).  From testing it appears the MyInvocation.BoundParameters is only populated
		/// with bound parameters.
		/// </summary>
		/// <returns>List of names of the bound parameters.</returns>
		private List<String> GetBoundParameters()
		{
			// Never null; the list is empty when there is no invocation info.
			List<String> retVal = new List<String>();
			if( MyInvocation != null && MyInvocation.BoundParameters != null )
			{
				retVal.AddRange( MyInvocation.BoundParameters.Keys );
			}

			return retVal;
		}

	    private Boolean KindOfValidatePipelineParameters()
	    {
	        Boolean canProcessRecord = true;
	        if (MyInvocation != null && MyInvocation.BoundParameters != null)
	        {
	            foreach (KeyValuePair<String, Object> entry in MyInvocation.BoundParameters)
	            {
	                if (!_nonPipelineParameters.Contains(entry.Key))
	                {
	                    // A StringWrapper passed directly, or inside a PSObject, is a severe error
	                    // and stops the current record.
	                    if ((entry.Value is StringWrapper) || ((entry.Value is PSObject) && ((entry.Value as PSObject).BaseObject is StringWrapper)))
						{
							CoreServiceFactory.CoreService.ErrorService.ProcessError(new VimException("Core_ObnArgumentTransformationAttribute_Transform_InvalidPipelineArgument", ErrorCategory.InvalidArgument, String.Format(Strings.Core_ObnArgumentTransformationAttribute_Transform_InvalidPipelineArgument, entry.Key, (entry.Value as StringWrapper ?? (StringWrapper)((PSObject)entry.Value).BaseObject).String), VimExceptionSeverity.Critical));
	                        canProcessRecord = false;
	                        return canProcessRecord;
	                    }
	                    // Inside collections, string elements only get a failure stored in
	                    // ExtendedInfo and the record continues. Plain strings are excluded
	                    // because they are IEnumerable too.
	                    if ((entry.Value is IEnumerable) && (!(entry.Value is String)))
	                    {
	                        foreach (Object element in (entry.Value as IEnumerable))
	                        {
	                            StringWrapper stringEl = element as StringWrapper;
	                            if (stringEl != null)
	                                stringEl.ExtendedInfo = new ObnRecordProcessingFailedException("Core_ObnArgumentTransformationAttribute_ProcessStringElement_InvalidPipelineArgument",
	                                    ErrorCategory.InvalidArgument, String.Format(Strings.Core_ObnArgumentTransformationAttribute_ProcessStringElement_InvalidPipelineArgument, entry.Key, stringEl.String), stringEl.String);
								}
	                    }
	                }
	            }
	        }

	        return canProcessRecord;
	    }
	}
}
