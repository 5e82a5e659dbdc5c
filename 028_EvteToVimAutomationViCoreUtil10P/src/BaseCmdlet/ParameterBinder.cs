using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.VimAutomation.ViCore.Util10Ps.Provider;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{

    /// <summary>
    /// The ParameterBinder is responsible for parameter binding logic specific to Views. 
    /// </summary>
    public class ParameterBinder
    {
        #region Fields

        private readonly ParameterHelper _parameterHelper;
        private BaseCmdlet _cmdlet;

        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ParameterBinder class.
        /// </summary>
        /// <param name="parameterHelper">An instance of <see cref="EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.ParameterHelper"/></param>
        public ParameterBinder(ParameterHelper parameterHelper)
        {
            _parameterHelper = parameterHelper;
        }

        #endregion

        #region Properties

        public virtual BaseCmdlet Cmdlet
        {
            get { return _cmdlet; }
            set { _cmdlet = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Binds the list of parameters for a specified cmdlet.
        /// </summary>
        public virtual void BindParameterList()
        {
            // The provider location is applied first. The VM host pass fills only properties that
            // are still null after that.
            ApplyProviderLocation();
            TrySetVmHostParameter();
        }

        #region Helper Methods

        /// <summary>
        /// Determines if the input equals the default value used as the initial value for automatic properties for cmdlet parameters.
        /// </summary>
        /// <param name="propertyValue">The input value to check.</param>
        /// <returns>If the input is the default value returns true; if not returns false.</returns>
        public static bool IsDefaultValue(object propertyValue)
        {
            bool retValue = false;

            // A default surrogate counts as "not given" either on its own or as the only element
            // of an array.
            if (propertyValue != null && propertyValue.GetType().IsArray)
            {
                Array arrayValue = (Array)propertyValue;
                if (arrayValue.GetLength(0) == 1 && arrayValue.GetValue(0) is Sdk.Util10.Surrogate.DefaultValue)
                {
                    retValue = true;
                }
            }
            else if (propertyValue is Sdk.Util10.Surrogate.DefaultValue)
            {
                retValue = true;
            }
            return retValue;
        }

        #endregion

        #region ProviderLocation

        /// <summary>
        /// Attempts to apply provider location for all parameters of type <see cref="ProviderContext"/>
        /// </summary>
        protected virtual void ApplyProviderLocation()
        {
            foreach (PropertyInfo propertyInfo in Cmdlet.GetType().GetProperties())
            {
                var attributes = CommonUtil.GetAttributeList<ProviderContextAttribute>(propertyInfo);
                var viParameterAttribute = ViParameterAttribute.GetViParameterAttribute(Cmdlet, propertyInfo);

                // Only properties with a ProviderContext attribute that still hold the default
                // surrogate are touched. Values the user supplied are never replaced.
                if (attributes.Count > 0 && IsDefaultValue(propertyInfo.GetValue(Cmdlet, null)))
                {
                    bool validContextExist = true;

                    //only use context parameter if target server parameter is not specified.
                    if (Cmdlet.ConnectionListFromParameter == null)
                    {
                        foreach (ProviderContextAttribute attribute in attributes)
                        {
                            ApplyProviderLocation(propertyInfo, attribute, viParameterAttribute);
                            // Once any attribute has been tried, the inner method has already set
                            // or cleared the property, so the null reset below is skipped.
                            validContextExist = false;

                            if (propertyInfo.GetValue(Cmdlet, null) != null)
                            {
                                break;
                            }
                        }
                    }

                    if (validContextExist)
                    {
                        // The default surrogate is replaced with null, so the cmdlet never sees
                        // the placeholder value.
                        propertyInfo.SetValue(Cmdlet, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Applies provider location to providerContext parameter. The location path is taken from the current directory. IF the ProviderContext attribute specifies
        /// to search up the path hierarchy, then the function will try it for all the path segments until it gets a valid provider location object.
        /// </summary>
        /// <param name="propertyInfo">Metadata info for a cmdlet parameter.</param>
        /// <param name="attribute">ProviderContext attribute.</param>
        /// <param name="viAttribute">VI parameter attribute.</param>
        public virtual void ApplyProviderLocation(PropertyInfo propertyInfo, ProviderContextAttribute attribute, ViParameterAttribute viAttribute)
        {
            var currentPath = Cmdlet.SessionState.Path.CurrentLocation.Path;
            bool validContextSet = false;

            string previousPath;
            do
            {
                var objPerLocationPath = Cmdlet.InvokeProvider.Item.Get(currentPath);
                // When the provider returns nothing for the path, the search stops and the
                // property is cleared below.
                if (objPerLocationPath.Count == 0)
                {
                    break;
                }

                if (ApplyProviderLocation(propertyInfo, attribute, objPerLocationPath[0].BaseObject))
                {
                    validContextSet = true;
                    break;
                }

                previousPath = currentPath;
                // The parent path is computed by InventoryViewPath. The loop stops when SearchUp
                // is off, when the path becomes empty, or when the parent equals the current path,
                // which prevents an endless loop at the root.
                currentPath = InventoryViewPath.GetParentPath(currentPath);                              
            } while (attribute.SearchUp && !String.IsNullOrEmpty(currentPath) && previousPath != currentPath);

            if (!validContextSet)
            {
                // When no level of the path matched, the property is set to null, overwriting any
                // surrogate.
                propertyInfo.SetValue(Cmdlet, null, null);
            }
        }

        /// <summary>
        /// Applies provider location to providerContext parameter.
        /// </summary>
        /// <param name="propertyInfo">Metadata info for a cmdlet parameter.</param>
        /// <param name="attribute">ProviderContext attribute.</param>
        /// <param name="locationCandidate">Object on the Provider on the current location path</param>
        /// <returns>A bool, which value indicates the success of the apply location attempt.</returns>
        protected virtual bool ApplyProviderLocation(PropertyInfo propertyInfo, ProviderContextAttribute attribute, object locationCandidate)
        {
            bool applied = false;
            
            // Parameters outside the active parameter set are never filled from the location.
            if (_parameterHelper.IsParameterInCurrentParameterSet(propertyInfo))
            {
                if (propertyInfo.PropertyType.IsArray)
                {
                    Type providerContextType = propertyInfo.PropertyType.GetElementType();
                    if (IsLocationCandidateAcceptable(locationCandidate, attribute, providerContextType))
                    {
                        // For array parameters, the location object is wrapped in a one-element
                        // array of the element type.
                        Array localArray = Array.CreateInstance(providerContextType, 1);
                        localArray.SetValue(locationCandidate, 0);
                        propertyInfo.SetValue(Cmdlet, localArray, null);
                        applied = true;
                    }
                }
                else if (IsLocationCandidateAcceptable(locationCandidate, attribute, propertyInfo.PropertyType))
                {
                    propertyInfo.SetValue(Cmdlet, locationCandidate, null);
                    applied = true;
                }
            }

            return applied;
        }

        /// <summary>
        /// Return a boolean indicating whether the location candidate is acceptable (according to the attribute and the metadata)
        /// </summary>
        /// <param name="locationCandidate">The provider location object</param>
        /// <param name="attribute">Provider context attribute</param>
        /// <param name="typeDeducedFromProperty">The type of the parameter deduced from the corresponding property</param>
        /// <returns>A bool, indicating whether this location cadidate is acceptable to the parameter.</returns>
        protected virtual bool IsLocationCandidateAcceptable(object locationCandidate, ProviderContextAttribute attribute, Type typeDeducedFromProperty)
        {
            bool result;
            // An AcceptableType on the attribute overrides the property's own type when deciding
            // whether a location object fits.
            if (attribute.AcceptableType != null)
            {
                result = attribute.AcceptableType.IsInstanceOfType(locationCandidate);
            }
            else
            {
                result = typeDeducedFromProperty.IsInstanceOfType(locationCandidate);
            }

            return result;
        }

        #endregion

        #region VmHostContextParameter

        /// <summary>
        /// Sets the vmhosts in the properties with no value and which has the attribute. 
        /// </summary>
        protected virtual void TrySetVmHostParameter()
        {
            foreach (PropertyInfo bindedParam in Cmdlet.GetType().GetProperties())
            {
                // Only properties that carry the attribute, are still null, and belong to the
                // active parameter set are filled.
                if (CommonUtil.GetAttribute<VmHostContextParameterAttribute>(bindedParam) != null &&
                    bindedParam.GetValue(Cmdlet, null) == null &&
                    _parameterHelper.IsParameterInCurrentParameterSet(bindedParam) &&
                    ShouldBindHostContextParameter())
                {
                    var hostEntities = new List<VMHostInterop>();

                    if (Cmdlet.ConnectionListFromParameter == null)
                    {
                        if (Cmdlet.DefaultClientList != null)
                        {
                            foreach (var client in Cmdlet.DefaultClientList)
                            {
                                // Hosts are fetched only from connected servers whose API type is
                                // VC. Other default servers are skipped silently.
                                if (client.ConnectivityService.IsConnected
                                    && client.ConnectivityService.GetApiInfo().ApiType == ApiType.VirtualCenter)
                                {
                                    // Inside this scope, errors from the host query are made
                                    // terminating, so a failed query stops binding instead of
                                    // leaving a partial list.
                                    using (var errorCallbackScope = new ErrorCallbackScope(new StandardErrorCallback(null).SetTerminatingType(typeof(Exception))))
                                    {
                                        hostEntities.AddRange(client.InventoryService.GetVMHost(null, null, null, true, null, null, null, null, null));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (VIConnection connection in Cmdlet.ConnectionListFromParameter)
                        {
                            var client = ViCoreServiceFactory.ViCoreService.ClientManager.GetClientByConnectionId(connection.Id);

                            if (client != null && client.ConnectivityService.IsConnected)
                            {
                                if (client.ConnectivityService.GetApiInfo().ApiType == ApiType.VirtualCenter)
                                {
                                    using (var errorCallbackScope = new ErrorCallbackScope(new StandardErrorCallback(null).SetTerminatingType(typeof(Exception))))
                                    {
                                        hostEntities.AddRange(client.InventoryService.GetVMHost(null, null, null, true, null, null, null, null, null));
                                    }
                                }
                            }
                            else
                            {
                                // A server given explicitly that is missing or disconnected
                                // produces a non-terminating error naming its connection id, and
                                // binding goes on for the others.
                                CoreServiceFactory.CoreService.ErrorService.ProcessErrorEnsureNonTerminating(
                                    Sdk.Util10.ErrorHandling.ExceptionHelper.CreateClientSideException(
                                        "Core_ParameterBinder_TrySetVmHostParameter_NotConected",
                                        Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidOperation,
                                        null,
                                        null,
                                        typeof(VimException),
                                        ResourceHelper.ResourceService,
                                        null,
                                        new object[] { connection.Id }));
                            }
                        }
                    }

                    if (bindedParam.PropertyType.IsArray)
                    {
                        // An array parameter is set only when at least one host was found.
                        // Otherwise it stays null.
                        if (hostEntities.Count > 0)
                        {
                            bindedParam.SetValue(Cmdlet, hostEntities.ToArray(), null);
                        }
                    }
                    else if (hostEntities.Count == 1)
                    {
                        bindedParam.SetValue(Cmdlet, hostEntities[0], null);
                    }
                }
            }
        }

        /// <summary>
        /// Validates whether the vmhost parameter should be binded.
        /// </summary>
        protected virtual bool ShouldBindHostContextParameter()
        {
            // Derived binders can override this to turn off VM host binding. Here it always binds.
            return true;
        }
        #endregion

        #endregion
    }
}
