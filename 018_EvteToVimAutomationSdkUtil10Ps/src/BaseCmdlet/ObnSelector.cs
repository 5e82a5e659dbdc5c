using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Diagnostics;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10.Surrogate;
using EvteTo.VimAutomation.Sdk.Util10Ps.Resources;
using ErrorCategory = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// Resolves object names typed as cmdlet arguments into live objects and writes them back into
    /// the cmdlet's parameters. One instance serves one cmdlet, and the ObN parameter list is built
    /// only once per instance.
    /// </summary>
    public class ObnSelector
    {
        #region Fields

        private readonly BaseCmdlet _cmdlet;
        /// <summary>
        /// Pipeline errors already raised by this instance. The list lets the same failed target be
        /// reported once and not again for every later parameter.
        /// </summary>
        private readonly List<ObnRecordProcessingFailedException> _processedObnPipelineErrors;
        /// <summary>
        /// Set when the server choice is ambiguous or the default connection fails. After that,
        /// lookups still run but their results are neither reported nor kept.
        /// </summary>
        private bool _obnProcessingStopped;

        private List<PropertyInfo> _obnParameterList;
        /// <summary>
        /// Holds every public property of the cmdlet, not just the ObN ones, so that a context
        /// principal can be read by name.
        /// </summary>
        private readonly Dictionary<string, PropertyInfo> _parameterMap;
        private readonly Dictionary<string, ObnArgumentTransformationAttribute> _obnAttributeMap;

        #endregion

        #region Constructors

        public ObnSelector(BaseCmdlet cmdlet)
        {
            _cmdlet = cmdlet;
            _processedObnPipelineErrors = new List<ObnRecordProcessingFailedException>();
            _parameterMap = new Dictionary<string, PropertyInfo>();
            _obnAttributeMap = new Dictionary<string, ObnArgumentTransformationAttribute>();
        }

        #endregion

        #region Internal properties

        private DiagnosticService Diagnostics
        {
            get { return CoreServiceFactory.CoreService.Diagnostics; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Selects the server by name for the parameter.
        /// </summary>
        public void SelectServerByName()
        {
            // The cache is created here but not destroyed, so a later SelectObjectsByName call can
            // reuse it and then tear it down.
            CoreServiceFactory.CoreService.CreateObnCache();
            foreach (PropertyInfo parameter in GetObnParameterList())
            {
                // Only the first server parameter is resolved. The others are left for
                // SelectObjectsByName.
                if (IsServerParameter(parameter))
                {
                    // Retrieve servers
                    SelectObjectByName(parameter);
                    return;
                }
            }
        }

        /// <summary>
        /// Does OBN for the Existent SI and Object Set based parameters based on the _obnSelector Cmdlet settings.
        /// </summary>
        public virtual void SelectObjectsByName()
        {
            CoreServiceFactory.CoreService.CreateObnCache();
            // The cache is destroyed even when a lookup throws to stop the current record, so no
            // stale results carry over to the next record.
            try
            {
                // The server parameter comes first, then context principals, so that later lookups
                // can filter by what was already resolved.
                foreach (PropertyInfo parameter in GetObnParameterListInRetrievalOrder())
                {
                    // Retrieve parameter value(s)
                    SelectObjectByName(parameter);
                }                
            }
            finally
            {
                CoreServiceFactory.CoreService.DestroyObnCache();
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Performs all the necessary steps when selecting by name
        /// for the specified parameter.
        /// </summary>
        /// <param name="parameter">The property that represents the cmdlet parameter.</param>
        protected virtual void SelectObjectByName(PropertyInfo parameter)
        {
            // Get the argument with which the cmdlet was invoked.
            object parameterValue = parameter.GetValue(_cmdlet, null);

            // If there is no value specified - continue.
            if (parameterValue == null)
                return;

            ICollection parameterValueCollection;

            // A single value is wrapped in an array.
            if (parameter.PropertyType.IsArray == false)
            {
                // Wrapping a single value lets scalar and array parameters share one loop.
                object[] singleParameterValue = new object[1] { parameterValue };

                parameterValueCollection = singleParameterValue;
            }
            else
            {
                parameterValueCollection = (ICollection)parameterValue;
            }

            // For each of the objects specified as argument value(s)
            ArrayList parameterValues = new ArrayList(parameterValueCollection);
            ArrayList resultedItems = new ArrayList();

            // List of Uids for filtering duplicated objects in the result
            List<string> resultedItemsUids = new List<string>();

            // Plain objects that are not names pass through unchanged, and resolved objects are
            // appended in argument order.
            foreach (object parameterArgumentValue in parameterValues)
            {
                // If we are pipelining - we may receive an error wrapper.
                // If this is the case we handle the errors, else we try resolving the names if
                // some strings are present.
                StringWrapper wrapper = parameterArgumentValue as StringWrapper;
                // Only StringWrapper values need resolving. Any other value is already an object.
                if (wrapper != null)
                {
                    // Receiving an error.
                    // We must generate a new error to mark this parameter
                    // as a one in which the ObN discovery has failed.
                    if (wrapper.ExtendedInfo is VimException)
                    {
                        // This may throw ObnRecordProcessingFailedException, which abandons the
                        // whole parameter and the current record.
                        ProcessErrorWrapper(wrapper);
                        continue;
                    }

                    string name = wrapper.String;

                    // Ignore empty names.
                    if (string.IsNullOrEmpty(name))
                    {
                        // An empty name adds nothing. If every name is empty, the parameter ends
                        // up null.
                        continue;
                    }

                    // Get objects by name from the server.
                    List<NamedObjectInterop> retrievedObjects = SelectObjectByNameCore(parameter, name);

                    // Add the results to the list of resulted items, 
                    // but only those which are not already added.
                    foreach (NamedObjectInterop retrievedObject in retrievedObjects)
                    {
                        // Results that are not VIObjectCore have no Uid to deduplicate on, so they
                        // are dropped.
                        VIObjectCore retrievedViObject = retrievedObject as VIObjectCore;
                        if (retrievedViObject == null)
                        {
                            continue;
                        }

                        // The same object can match several names, for example "vm*" and "vm1".
                        // Uid deduplication keeps one copy.
                        if (resultedItemsUids.Contains(retrievedViObject.Uid))
                        {
                            continue;
                        }
                        resultedItemsUids.Add(retrievedViObject.Uid);
                        resultedItems.Add(retrievedObject);
                    }
                }
                else
                {
                    // No names to resolve present.
                    resultedItems.Add(parameterArgumentValue);
                }
            }

            // Save the new parameter value.
            SetParameterNewValue(parameter, resultedItems);
        }

        /// <summary>
        /// Returns a list of distinct connections for the VIServer object parameter.
        /// </summary>
        /// <returns>
        /// A list of VIServers for the VIServer object parameter.
        /// </returns>
        protected virtual List<VIConnection> GetConnectionListForObnParameter()
        {
            List<VIConnection> connectionList = new List<VIConnection>();

            // If the cmdlet has a client given from the pipeline use only it.
            connectionList = _cmdlet.ConnectionListFromParameter;
            // Connections passed explicitly win. Otherwise the connections are taken from the
            // object arguments, which may set _obnProcessingStopped when more than one is found.
            if (connectionList == null || connectionList.Count == 0)
            {
                // Only one Server can be set as a value for OBN, and so we must find the distinct list of
                // VIServers from all of the parameters of the cmdlet.
                connectionList = GetConnectionListFromDispatchableParameters();
            }

            int connectionListCount = connectionList.Count;

            // If no connection was found yet, fall back to the default connections.
            if (connectionListCount == 0)
            {
                // This is reached only when neither explicit nor object-derived connections exist.
                // On failure the list stays empty and later results are discarded.
                try
                {
                    connectionList.AddRange(_cmdlet.TryGetDefaultConnectionList());
                }
                catch (ViServerConnectionException ex)
                {
                    // Report the error and stop further ObN processing.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                    _obnProcessingStopped = true;
                }
            }
         
            // Process the -Server/-VIServer string parameter
            List<VIConnection> connectionList2 = connectionList;
            // The list is rebuilt rather than filtered in place, because connectionList may be the
            // cmdlet's own list from ConnectionListFromParameter.
            connectionList = new List<VIConnection>();

            foreach (VIConnection connection in connectionList2)
            {
                // Server names that have not been resolved yet cannot be queried, so they are
                // skipped silently.
                if (connection is StringWrapper)
                {
                    continue;
                }

                // Invalid connection - write error
                if (connection.IsConnected == false)
                {
                    VimException exception = ExceptionHelper.CreateClientSideException(
                        "Core_ObnSelector_GetConnectionListForObnParameter_InvalidServer",
                        ErrorCategory.InvalidArgument,
                        connection,
                        null,
                        typeof(ViServerConnectionException),
                        ResourceHelper.ResourceService,
                        null,
                        connection.Name);

                    CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
                }
                else
                {
                    connectionList.Add(connection);
                }
            }

            return connectionList;
        }

        /// <summary>
        /// Returns a list of connections for the object parameters (the parameters that implement VIObjectCore).
        /// The purpose of this method is to obtain the VIServer connection objects from which the object parameters
        /// were retrieved in order to use them for ObN operation for the server object parameters of the cmdlet.
        /// </summary>
        /// <returns>
        /// A list of connections from the object parameters of the cmdlet.
        /// </returns>
        protected virtual List<VIConnection> GetConnectionListFromDispatchableParameters()
        {
            List<VIConnection> connectionListFromCmdletParameters = new List<VIConnection>();

            // Get a connection list from all VIObjectCore parameters.
            foreach (PropertyInfo parameter in this._cmdlet.GetType().GetProperties())
            {
                // Only object-typed parameters can carry a connection, whether they hold a single
                // value or an array of values.
                if (CommonUtil.GetPropertyType(parameter).GetInterface(typeof(VIObjectCore).Name) == null)
                {
                    continue;
                }

                foreach (VIConnection connectionFromParameter in GetConnectionListFromParameter(parameter))
                {
                    // Add only when different
                    if (connectionListFromCmdletParameters.Contains(connectionFromParameter) == false)
                    {
                        connectionListFromCmdletParameters.Add(connectionFromParameter);
                    }
                }
            }

            // Two or more distinct servers make it unclear where to look names up. The error is
            // reported and ObN results are suppressed, but the list is still returned.
            if (connectionListFromCmdletParameters.Count > 1)
            {
                VimException vimException = ExceptionHelper.CreateClientSideException(
                    "Core_ObnSelector_GetClientListFromCmdletParameters_AmbiguousServer",
                    ErrorCategory.InvalidArgument,
                    connectionListFromCmdletParameters,
                    null,
                    typeof(ViServerConnectionException),
                    ResourceHelper.ResourceService,
                    null);

                CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);

                _obnProcessingStopped = true;
            }

            return connectionListFromCmdletParameters;
        }

        /// <summary>
        /// Returns the connection from the specified object parameter.
        /// </summary>
        /// <param name="parameter">The property that represents the cmdlet parameter.</param>
        /// <returns>
        /// A list with the connections for the specified parameter.
        /// </returns>
        protected virtual List<VIConnection> GetConnectionListFromParameter(PropertyInfo parameter)
        {
            List<VIConnection> connectionListFromParameter = new List<VIConnection>();

            bool isArrayParameter = parameter.PropertyType.IsArray;
            Type parameterType = isArrayParameter ? parameter.PropertyType.GetElementType() : parameter.PropertyType;

            // We process only parameters that implement VIObjectCore.
            if (parameterType.GetInterface(typeof(VIObjectCore).Name) != null)
            {
                object parameterValue = parameter.GetValue(_cmdlet, null);

                if (parameterValue != null)
                {
                    ICollection parameterArrayOrSingleObject;

                    // A single value is wrapped in an array.
                    if (isArrayParameter == false)
                    {
                        object[] singleParameterValue = new object[1] { parameterValue };

                        parameterArrayOrSingleObject = singleParameterValue;
                    }
                    else
                    {
                        parameterArrayOrSingleObject = (ICollection)parameterValue;
                    }

                    // For each of the VIObjects
                    ArrayList parameterValues = new ArrayList(parameterArrayOrSingleObject);
                    foreach (object viObject in parameterValues)
                    {
                        // Unresolved names and default placeholders have no Uid yet, so they
                        // contribute no connection.
                        if (viObject is StringWrapper || viObject is DefaultValue)
                        {
                            // The object is not exist yet
                            continue;
                        }

                        // The connection id is taken from the object's Uid distinguished name.
                        string connectionId = DistinguishedName.GetConnectionDn(((VIObjectCore)viObject).Uid);

                        VIConnection objectConnection = null;

                        // Get a connection for this object. If we get an expired session exception we should 
                        // handle it manually in order to provide additional info for the session and to append 
                        // the ErrorId of the concrete session to the resource message.
                        try
                        {
                            // An expired or unknown session is reported as non-terminating, and
                            // the object then adds no connection.
                            objectConnection = CoreServiceFactory.CoreService.ConnectionService.GetConnection(connectionId);
                        }
                        catch (ViServerConnectionException)
                        {
                            ViServerConnectionException newEx = new ViServerConnectionException(
                                    "Sdk_OBN_InvalidConnectionId",
                                    ErrorCategory.AuthenticationError,
                                    string.Format(Strings.Core_ObnSelector_GetConnectionListFromParameter_InvalidConnection,
                                        DistinguishedName.GetRdnValue(connectionId)),
                                    connectionId,
                                    null,
                                    null,
                                    null);
                            CoreServiceFactory.CoreService.ErrorService.ProcessErrorEnsureNonTerminating(newEx);
                        }

                        // Add each connection only once.
                        if (objectConnection != null && !connectionListFromParameter.Contains(objectConnection))
                        {
                            connectionListFromParameter.Add(objectConnection);
                        }
                    }
                }
            }

            return connectionListFromParameter;
        }

        /// <summary>
        /// Finds all the ObN parameters of the cmdlet and returns them in a list.
        /// </summary>
        /// <returns>A list of the ObN parameters of the cmdlet.</returns>
        protected virtual List<PropertyInfo> GetObnParameterList()
        {
            // The list is built lazily on first use. GetObnParameterListCore must run only once,
            // since a second call would throw on duplicate keys in _parameterMap.
            if (_obnParameterList == null)
            {
                // Initialize the ObN parameter list.
                GetObnParameterListCore();
            }

            return _obnParameterList;
        }

        /// <summary>
        /// Determines whether the specified parameter is a server (connection) parameter.
        /// </summary>
        /// <param name="parameter">The parameter to check.</param>
        /// <returns>true if the parameter is a server parameter. false otherwise</returns>
        private static bool IsServerParameter(PropertyInfo parameter)
        {
            // Both VIConnection and VIConnection[] parameters count as server parameters.
            Type parameterType = parameter.PropertyType.IsArray ? parameter.PropertyType.GetElementType() : parameter.PropertyType;
            return typeof(VIConnection).IsAssignableFrom(parameterType);
        }

        /// <summary>
        /// Sorts the list of the _obnSelector cmdlet's parameters in the retrieval order
        /// </summary>
        /// <returns>
        /// The specified list sorted.
        /// </returns>
        protected virtual List<PropertyInfo> GetObnParameterListInRetrievalOrder()
        {
            List<PropertyInfo> obnParamList = new List<PropertyInfo>();
            List<string> contextPrincipalParamList = new List<string>();

            //put the context principal params in front of everything:
            foreach (PropertyInfo param in GetObnParameterList())
            {
                // Every ObN parameter has an entry here, because GetObnParameterList filled both
                // collections together.
                ObnArgumentTransformationAttribute attr
                    = _obnAttributeMap[param.Name];
                if (!String.IsNullOrEmpty(attr.ContextPrincipalName))
                {
                    //param x is context principal for OBN attribute of param y
                    contextPrincipalParamList.Add(attr.ContextPrincipalName);                    
                }
            }
            PropertyInfo serverParam = null;
            foreach (PropertyInfo param in GetObnParameterList())
            {
                if (IsServerParameter(param))
                {
                    serverParam = param;
                    continue;
                }
                if (contextPrincipalParamList.Contains(param.Name))
                {
                    // Inserting at index 0 reverses the relative order of principals. Principals
                    // that depend on each other are not ordered.
                    obnParamList.Insert(0, param);
                }
                else
                {
                    obnParamList.Add(param);
                }
            }

            if (serverParam != null)
            {
                // The server goes in front of the principals, because every other lookup filters
                // by connection.
                obnParamList.Insert(0, serverParam);
            }

            return obnParamList;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Obtains a list of the _obnSelector parameters(that have an ObN attribute)
        /// </summary>
        private void GetObnParameterListCore()
        {
            _obnParameterList = new List<PropertyInfo>();
            
            // Go through all the properties of the cmdlet and retrieve all properties which are marked to be processed
            foreach (PropertyInfo property in _cmdlet.GetType().GetProperties())
            {
                // Add throws if called twice for the same cmdlet. This is another reason the build
                // must happen only once.
                _parameterMap.Add(property.Name, property);

                ObnArgumentTransformationAttribute attribute = CommonUtil.GetAttribute<ObnArgumentTransformationAttribute>(property);

                // If processing is set for this property, add it to the processing list
                if (attribute != null)
                {
                    _obnParameterList.Add(property);

                    _obnAttributeMap.Add(property.Name, attribute);
                }
            }
        }

        private List<NamedObjectInterop> SelectObjectByNameCore(PropertyInfo parameter, string objectName)
        {
            List<NamedObjectInterop> resultList = new List<NamedObjectInterop>();

            List<NamedObjectInterop> objectList = GetObjectsByNameCore(parameter, objectName);

            // Once stopped, the lookup has still run, but nothing is kept and no not-found or
            // ambiguity errors are raised.
            if (_obnProcessingStopped == false)
            {
                int objectsFoundCount = objectList.Count;
                if (objectsFoundCount > 0)
                {
                    // An array parameter accepts every match. A scalar parameter needs exactly one
                    // match.
                    if (parameter.PropertyType.IsArray)
                    {
                        resultList.AddRange(objectList);
                    }
                    else if (objectsFoundCount == 1)
                    {
                        resultList.Add(objectList[0]);
                    }
                    else
                    {
                        // More than one object found for a single-valued parameter
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(ExceptionHelper.CreateClientSideException(
                            "Core_ObnSelector_SelectObjectByNameCore_MoreResultsThanExpected",
                            ErrorCategory.InvalidArgument,
                            objectList,
                            null,
                            typeof(VimException),
                            ResourceHelper.ResourceService,
                            null,
                            parameter.Name, objectName));
                    }
                }
                else
                {
                    // Report a missing object only when the name is not a wildcard pattern
                    if (WildcardPattern.ContainsWildcardCharacters(objectName) == false)
                    {
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(ExceptionHelper.CreateClientSideException(
                            "Core_ObnSelector_SelectObjectByNameCore_ObjectNotFound",
                            ErrorCategory.ObjectNotFound,
                            objectName,
                            null,
                            typeof(VimException),
                            ResourceHelper.ResourceService,
                            null,
                            CommonUtil.GetPropertyType(parameter).Name, objectName));
                    }
                }
            }

            return resultList;
        }

        private List<NamedObjectInterop> GetObjectsByNameCore(PropertyInfo parameter, string objectName)
        {
            // Get parameter attribute
            ObnArgumentTransformationAttribute attribute = _obnAttributeMap[parameter.Name];
            IList<object> contextParentList = null;

            // If there is a context principal attribue for the current parameter, get its value(s)
            if (!String.IsNullOrEmpty(attribute.ContextPrincipalName))
            {
                // Context values narrow the search to objects related to the principal through
                // ContextRelationName.
                contextParentList = GetContextParameterValue(attribute.ContextPrincipalName, attribute.ContextOptional);                
            }

            List<string> filterList = new List<string>();

            // Convert Connection objects to ids
            // Poupulate the object filter
            foreach (VIConnection connection in GetConnectionListForObnParameter())
            {
                filterList.Add(connection.Id);
            }

            // Retrieve objects
            return CoreServiceFactory.CoreService.GetObn(
                            filterList,
                            new string[] { objectName },
                            attribute.TargetTypeList,
                            contextParentList,
                            attribute.ContextRelationName);
        }

        /// <summary>
        /// Gets the Get-VIContextParameter values specified by the secondary OBN attribute.
        /// </summary>
        /// <param name="parameterName">The name of the Get-VIContextParameter</param>
        /// <param name="optional">A boolean indicating whether the context parameter is optional</param>
        /// <returns>
        /// The list of the values provided by the Get-VIContextParameter
        /// </returns>
        private IList<object> GetContextParameterValue(string parameterName, bool optional)
        {
            IList<object> contextParameterValueList = new List<object>();
            object contextParameterArgumentValue = _parameterMap[parameterName].GetValue(_cmdlet, null);

            if (contextParameterArgumentValue != null)
            {
                IEnumerable contextEnumeration = contextParameterArgumentValue as IEnumerable;
                // A string is IEnumerable but must count as one value and not be split into
                // characters.
                if (contextEnumeration != null && !(contextParameterArgumentValue is string))
                {
                    foreach (object contextParameterValue in contextEnumeration)
                    {
                        contextParameterValueList.Add(contextParameterValue);
                    }
                }
                else
                {
                    contextParameterValueList.Add(contextParameterArgumentValue);
                }
            }

            // When the context is optional and empty, null is returned so that the search is not
            // narrowed. An empty list would instead mean "no parents".
            return ((optional) && (contextParameterValueList.Count == 0)) ? null : contextParameterValueList;
        }

        /// <summary>
        /// Checks if the supplied pipeline exception has its target object already added to processed list.
        /// </summary>
        /// <param name="ex">The pipeline exception to check</param>
        /// <returns>True, if pipeline exception's target object has already been appended. False otherwise.</returns>
        private bool IsPipelineExceptionProcessed(VimException ex)
        {
            bool processedExceptionExists = false;

            foreach (ObnRecordProcessingFailedException obnPipelineError in _processedObnPipelineErrors)
            {
                // Matching is by the text of the target, so the same name from different records
                // also counts as processed.
                if (obnPipelineError.TargetObject.ToString().Equals(ex.TargetObject))
                {
                    processedExceptionExists = true;
                    break;
                }
            }

            return processedExceptionExists;
        }

        /// <summary>
        /// Determines whether the given parameter is critical for the cmdlet.
        /// </summary>
        /// <param name="parameter">the parameter that should be checked.</param>
        /// <returns>
        /// <c>True</c> if the parameter is critical for the cmdlet, <c>false</c> otherwise.
        /// </returns>
        private bool IsParameterCritical(PropertyInfo parameter)
        {
            return _obnAttributeMap[parameter.Name].Critical;
        }

        /// <summary>
        /// Processed an error wrapper.
        /// </summary>
        /// <param name="wrapper">The error wrapper.</param>
        private void ProcessErrorWrapper(StringWrapper wrapper)
        {
            VimException vimException = (VimException)wrapper.ExtendedInfo;

            if (vimException is ObnRecordProcessingFailedException)
            {
                // If we have already processed an exception, then terminate the further processing of the current argument
                // Otherwise, simply marke the value of the current argument as an error and process it at a later time.
                if (IsPipelineExceptionProcessed(vimException) == false)
                {
                    // The first time, this reports and throws to stop the record. Later duplicates
                    // are swallowed, and the argument just contributes nothing.
                    StopProcessingOfCurrentElementWithException(
                        vimException.ErrorId,
                        vimException.ErrorCategory,
                        vimException.TargetObject,
                        vimException.InnerException,
                        vimException.ConnectionId,
                        true,
                        _cmdlet.MyInvocation.InvocationName, vimException.TargetObject);
                }
            }
            else
            {
                // Just process the error
                CoreServiceFactory.CoreService.ErrorService.ProcessError(vimException);
            }
        }

        /// <summary>
        /// Sets the new value of the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter whcih is to be updated.</param>
        /// <param name="expandedItemList">A list containing item to use as new parameter value</param>
        private void SetParameterNewValue(PropertyInfo parameter, ArrayList expandedItemList)
        {
            object newParameterValue = null;
            
            // Determine the new value of the parameter.
            if (expandedItemList.Count > 0)
            {
                // Prepare an array of the found items of correct type to return and possibly terminate the pipeline (later in this method)
                if (parameter.PropertyType.IsArray)
                {
                    // if we want to process multiple objects return an array
                    newParameterValue = expandedItemList.ToArray(parameter.PropertyType.GetElementType());
                }
                else
                {
                    // otherwise return the first found entity.
                    // More than one match are treated in an upper level.
                    newParameterValue = expandedItemList[0];
                }
            }
            else
            {
                // if the value was specified, but we couldn't find it
                // if it is critical - process the current(and specific) pipeline element further, since we won't be able to get
                // what we need - it was critical after all.
                // The current record processing may be terminated later, in any case, so we dumpt the current item here.
                Diagnostics.WriteInfo("Could not find any of the objects specified by name for parameter: '" + parameter.Name + "'");

                // If the server parameter could not be resolved, the server is invalid.
                if (IsServerParameter(parameter))
                {
                    var value = parameter.GetValue(_cmdlet, null);
                    var names = string.Join(", ", (value as IEnumerable ?? new[] { value }).Cast<object>().Select(v => (v as StringWrapper)?.String ?? v?.ToString()));
                    TerminateObnProcessingDueToServerObnFailure(
                        "Core_ObnSelector_SetNewParameterValue_ServerSpecifiedButNotFound",
                        ErrorCategory.ObjectNotFound,
                        parameter, null, null, names, CommonUtil.GetPropertyType(parameter).Name, names);
                }

                if (IsParameterCritical(parameter))
                {
                    StopProcessingOfCurrentElementWithException(
                        "Core_ObnSelector_SetNewParameterValue_ObjectNotFoundCritical",
                        ErrorCategory.ObjectNotFound,
                        parameter, null, null, false,
                        CommonUtil.GetPropertyType(parameter).Name, null, parameter.Name);
                }
            }

            // When nothing was found and no exception was thrown, the parameter is cleared to
            // null.
            parameter.SetValue(_cmdlet, newParameterValue, null);
            Diagnostics.WriteInfo(
                "Parameter '" + parameter.Name + "' of cmdlet '" + _cmdlet.MyInvocation.MyCommand?.Name + "' got a new value",
                newParameterValue);
        }

        /// <summary>
        /// Stops processing of the current element with the provided exception
        /// </summary>
        private void StopProcessingOfCurrentElementWithException(
            string errorId, ErrorCategory errorCategory, object targetObject,
            Exception innerException, string connectionId, bool addExceptionToProcessedList,
            params object[] messageParams)
        {
            // Create the exception with the given parameters
            ObnRecordProcessingFailedException exception = new ObnRecordProcessingFailedException(
                errorId,
                errorCategory,
                String.Format(ResourceHelper.ResourceService.GetString(errorId), messageParams),
                targetObject,
                innerException,
                null,
                connectionId);

            // Write the error
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);

            // Add the exception as processed
            if (addExceptionToProcessedList == true)
            {
                // Recording the error lets ProcessErrorWrapper recognise this target when it
                // reappears on the pipeline.
                _processedObnPipelineErrors.Add(exception);
            }

            // ProcessRecord will handle the error.
            throw exception;
        }

        /// <summary>
        /// Throws a ServerObnFailureException built from the specified error data.
        /// </summary>
        private static void TerminateObnProcessingDueToServerObnFailure(
           string errorId, ErrorCategory errorCategory, object targetObject, Exception innerException, string connectionId, params object[] messageParams)
        {
            // This is always thrown. The variable name does not make it non-terminating.
            ServerObnFailureException nonTerminating = new ServerObnFailureException(
                errorId,
                errorCategory,
                String.Format(ResourceHelper.ResourceService.GetString(errorId), messageParams),
                targetObject,
                innerException,
                null,
                connectionId);
            throw nonTerminating;
        }

        #endregion
    }
}
