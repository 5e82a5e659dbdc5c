using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Management.Automation;
using System.Reflection;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Types.V1;
using SdkObjectCore = EvteTo.VimAutomation.Sdk.Types.V1.VIObjectCore;
using SdkObject = EvteTo.VimAutomation.Sdk.Types.V1.VIObject;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using Util10 = EvteTo.VimAutomation.ViCore.Util10;


namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
    #region Extension properties stuff

    /// <summary>
    /// Holds per-type computed properties in one static map shared by all callers; every read or
    /// write of the map happens under a lock on the map itself.
    /// </summary>
    public class CustomizationMetadataRepository
    {
        /// <summary>
        /// The format of the Aggregation function, used when accessing multiple elements.
        /// </summary>
        private const string AGGREGATION_FUNCTION_REGEX = @"^(?<aggregationFunction>.*?) ";

        /// <summary>
        /// The types which can be extended are from the Types.V1 namespace. This map stores the current
        /// extension properties for all types which have at least 1 extension property. The keys are
        /// the Types' names, as you would get them from a Type object. The values are dictionaries with
        /// information about their extension properties. The keys of the inner dictionaries are the
        /// names of the extension properties, as given by the user while registering them. The values
        /// are the values for the extension properties, which are either Script Blocks or value paths.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<string, object>> _extensionPropertyMap =
            new Dictionary<Type, Dictionary<string, object>>();

        #region Exported methods

        /// <summary>
        /// List of the types which can be extended.
        /// </summary>
        /// <returns>A list of types which can be extended.</returns>
        public static List<Type> GetTypeListValidForExtending(string[] typeName)
        {
            List<Type> allowedTypesList = new List<Type>();

            // For each type in the Types.V1 assembly...
            foreach (Type objectType in typeof(VIServer).Assembly.GetTypes())
            {
                // Only interfaces deriving from the core object interface can be extended, so
                // concrete classes in the assembly are skipped.
                if (objectType.IsInterface && objectType.GetInterface(typeof(SdkObjectCore).Name) != null)
                {
                    allowedTypesList.Add(objectType);
                }
            }

            // The two base object types are added by hand because the interface scan does not
            // include them.
            allowedTypesList.Add(typeof(SdkObjectCore));
            allowedTypesList.Add(typeof(SdkObject));

            // A null or empty filter returns every extendable type; otherwise names are matched
            // and unmatched filters are reported.
            if (typeName != null && typeName.Length > 0)
            {
                allowedTypesList = CommonUtil.FilterCollectionReportNotFound(allowedTypesList, "Name", typeName, true);
            }

            return allowedTypesList;
        }

        /// <summary>
        /// List of the types on which the user had already used Add-ExtensionProperty to add extension properties.
        /// </summary>
        /// <returns>A list of types on which we have already added extension properties.</returns>
        public static List<Type> GetExtendedTypeList(string[] typeName)
        {
            List<Type> extendedTypeList = new List<Type>();

            lock (_extensionPropertyMap)
            {
                // The keys are copied under the lock so that filtering afterwards works on a
                // snapshot that later registrations cannot change.
                extendedTypeList.AddRange(_extensionPropertyMap.Keys);
            }

            if (typeName != null && typeName.Length > 0)
            {
                extendedTypeList = CommonUtil.FilterCollectionReportNotFound(extendedTypeList, "Name", typeName, true);
            }

            return extendedTypeList;
        }

        /// <summary>
        /// Registers the given extension property on each of the given types.
        /// </summary>
        /// <param name="name">Name of the extension property. This is the name that will be used to access the
        /// extension property from PowerCLI.</param>
        /// <param name="value">Value of the extension property. This can be either a Script Block or a string,
        /// representing the value path. The value path is a string containing a sequence of properties, separated
        /// by dots. These properties are the properties of the data object, as they would be seen from the API
        /// Reference. As an example, will think of a VirtualMachine. If you want to access the Name of the virtual
        /// machine, the value path should be "Name". However, if you want to access the CPU Count of the VM's
        /// hardware, then the value path would be "Config.Hardware.CpuCount".</param>
        public static VIProperty[] RegisterExtensionProperty(List<Type> typeList, string name, object value,
            string[] hintPath, bool force)
        {
            List<VIProperty> createdExtensionProperties = new List<VIProperty>();
            foreach (Type objectType in typeList)
            {
                // The lock is taken per type, so a failure on one type does not undo properties
                // already registered on earlier types in the list.
                lock (_extensionPropertyMap)
                {
                    try
                    {
                        // An empty inner dictionary is created first so the catch and finally
                        // blocks can index it; finally drops it again when nothing was stored.
                        if (!_extensionPropertyMap.ContainsKey(objectType))
                        {
                            _extensionPropertyMap[objectType] = new Dictionary<string, object>();
                        }
                        Dictionary<string, Type> declaringType;
                        // Looks at the properties visible through the type's interfaces as well,
                        // so a name already registered on a base interface counts as an existing
                        // property.
                        Dictionary<string, object> extensionProperties = GetExtensionPropertiesForType(objectType, out declaringType);

                        // Registering the same name again with an equal value, compared as text,
                        // is allowed without force and simply overwrites it.
                        if (extensionProperties.ContainsKey(name) &&
                            !CompareExtensionPropertyValue(extensionProperties[name], value) && !force)
                        {
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(
                                ExceptionHelper.CreateClientSideException(
                                    "Util10PS_CustomizationMetadataRepository_RegisterExtensionProperty_ExtensionPropertyAlreadyExists",
                                    Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                                    objectType, null, typeof(VimException),
                                    ResourceHelper.ResourceService, null,
                                    name, objectType.Name));
                        }
                        else if (objectType.GetProperty(name, BindingFlags.Instance | BindingFlags.Public) != null)
                        {
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(
                                ExceptionHelper.CreateClientSideException(
                                    "Util10PS_CustomizationMetadataRepository_RegisterExtensionProperty_CorePropertyAlreadyExists",
                                    Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                                    objectType, null, typeof(VimException),
                                    ResourceHelper.ResourceService, null,
                                    name, objectType.Name));
                        }
                        else
                        {
                            // The hint path is registered before the value is stored; if it
                            // throws, the catch removes any entry already stored under this name.
                            Util10.CustomizationMetadataHelper.RegisterHintPathForExtensionProperty(objectType, name, hintPath);
                            // Stored on the named type only; derived interfaces pick it up through
                            // GetExtensionPropertiesForType.
                            _extensionPropertyMap[objectType][name] = value;

                            createdExtensionProperties.Add(
                                ViCoreServiceFactory.ViCoreService.CreateVIProperty(
                                    name, objectType.Name, objectType.Name, value.ToString()));
                        }
                    }
                    catch (VimException ex)
                    {
                        if (_extensionPropertyMap[objectType].ContainsKey(name))
                        {
                            _extensionPropertyMap[objectType].Remove( name);
                        }
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                    }
                    finally {
                        // Keeps the invariant that a type is a key in the map only while it has at
                        // least one property, which is what GetExtendedTypeList and IsTypeExtended
                        // rely on.
                        if (_extensionPropertyMap[objectType].Count == 0)
                            {   
                                _extensionPropertyMap.Remove(objectType);
                            }
                    }
                }
            }
            return createdExtensionProperties.ToArray();
        }

        /// <summary>
        /// Removes the extension properties matching the given names from the given types.
        /// </summary>
        /// <param name="name">Name of the extension property to be removed</param>
        public static void RemoveExtensionProperty(List<Type> typeList, string[] name)
        {
            foreach (Type objectType in typeList)
            {
                lock (_extensionPropertyMap)
                {
                    try
                    {
                        if (!_extensionPropertyMap.ContainsKey(objectType))
                        {
                            CoreServiceFactory.CoreService.ErrorService.ProcessError(
                                ExceptionHelper.CreateClientSideException(
                                    "Util10PS_CustomizationMetadataRepository_RemoveExtensionProperty_TypeNotExtended",
                                    Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                                    objectType, null, typeof(VimException),
                                    ResourceHelper.ResourceService, null,
                                    objectType.Name));
                        }
                        else
                        {
                            // The keys are copied into a list because entries are removed while
                            // the filter results are being enumerated.
                            foreach(string extensionPropertyName in CommonUtil.FilterStream(
                                    new List<string>(_extensionPropertyMap[objectType].Keys),
                                    item => item,
                                    name,
                                    filter => string.Format(
                                        Resources.Strings.Util10PS_CustomizationMetadataRepository_RemoveExtensionProperty_FilterDoesNotMatch, filter),
                                    true)
                                    )
                                {
                                    _extensionPropertyMap[objectType].Remove(extensionPropertyName);
                                    // Drops the type entry as soon as its last property is gone,
                                    // keeping the map's no-empty-entries rule.
                                    if(_extensionPropertyMap[objectType].Count == 0)
                                    {
                                        _extensionPropertyMap.Remove(objectType);
                                    }
                                    Util10.CustomizationMetadataHelper.RemoveHintPathFromExtensionProperty(objectType, extensionPropertyName);
                                }
                        }
                    }
                    catch (VimException ex)
                    {
                        CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the set of extension properties (in the native way we have in PowerCLI) from this assembly only.
        /// </summary>
        /// <param name="name">Name of the extension property to be got</param>
        /// <param name="declaredOnly">True if to get only types that had the declaring type as given, false otherwise.</param>
        /// <returns>A list of the extension properties that are also native to PowerCLI.</returns>
        public static List<VIProperty> GetExtensionProperty(List<Type> typeList, string[] name, bool declaredOnly)
        {
            List<VIProperty> extensionPropertiesOnType = new List<VIProperty>();

            foreach (Type type in typeList)
            {
                Dictionary<string, object> extensionPropertiesOnThisType = null;

                lock (_extensionPropertyMap)
                {
                    // With declaredOnly, only properties stored directly on this type are listed,
                    // and the type itself is reported as the declaring type.
                    if (declaredOnly)
                    {
                        if (_extensionPropertyMap.ContainsKey(type))
                        {
                            extensionPropertiesOnThisType = _extensionPropertyMap[type];
                        }

                        if (extensionPropertiesOnThisType != null)
                        {
                            foreach (string extensionPropertyName in extensionPropertiesOnThisType.Keys)
                            {
                                extensionPropertiesOnType.Add(
                                    ViCoreServiceFactory.ViCoreService.CreateVIProperty(
                                        extensionPropertyName, type.Name, type.Name,
                                        extensionPropertiesOnThisType[extensionPropertyName].ToString()));
                            }
                        }
                    }
                    else
                    {
                        Dictionary<string, Type> declaringType;
                        // Otherwise inherited properties are included too, each reported with the
                        // interface that supplied its value.
                        extensionPropertiesOnThisType = GetExtensionPropertiesForType(type, out declaringType);
                        if (extensionPropertiesOnThisType != null)
                        {
                            foreach (string extensionPropertyName in extensionPropertiesOnThisType.Keys)
                            {
                                extensionPropertiesOnType.Add(
                                    ViCoreServiceFactory.ViCoreService.CreateVIProperty(
                                       extensionPropertyName, type.Name, declaringType[extensionPropertyName].Name,
                                       extensionPropertiesOnThisType[extensionPropertyName].ToString()));
                            }
                        }
                    }
                }
            }

            // A null name skips filtering; the filter runs after all types are gathered, so one
            // pattern is checked against the combined list.
            if (name != null)
            {
                //filter with extension property name(support * and ? on its name)
                extensionPropertiesOnType = new List<VIProperty>(
                    CommonUtil.FilterStream(extensionPropertiesOnType.ToArray(),
                        item => item.Name,
                        name,
                        filter => string.Format(
                            Resources.Strings.Util10PS_CustomizationMetadataRepository_GetExtensionProperty_NameFilterDoesNotMatch, filter),
                        true));
            }

            return extensionPropertiesOnType;
        }

        /// <summary>
        /// Tells if an object type is extended or not. 
        /// </summary>
        /// <param name="type">Type to be checked</param>
        /// <returns>True if the type has extension properties registered on it, false if there are no
        /// extension properties registered.</returns>
        public static bool IsTypeExtended(Type type)
        {
            Dictionary<string, Type> declaringType;
            return (GetExtensionPropertiesForType(type, out declaringType).Count > 0);
        }

        /// <summary>
        /// Wraps an object of classes from the Types.V1 assembly into a new object. This PSObject contains
        /// additional properties, which are the extension properties. 
        /// </summary>
        /// <param name="obj">Object to be wrapped. The extension properties on this object will be looked
        /// for in this extension class.</param>
        /// <returns>The PSObject containing the object's members extended with the extension properties
        /// on the object's type.</returns>
        public static PSObject WrapObject(object obj)
        {
            // Accepts either a bare core object or one already wrapped in a PSObject; anything
            // else throws an invalid cast.
            SdkObjectCore objCore = obj is PSObject ? (SdkObjectCore)((PSObject)obj).BaseObject : (SdkObjectCore)obj;

            Type objType = objCore.GetType();

            // An existing PSObject is reused so members that are already on it stay there.
            PSObject psObj = obj as PSObject ?? new PSObject(obj);

            Dictionary<string, Type> declaringType;
            foreach (string memberName in GetExtensionPropertiesForType(objType, out declaringType).Keys)
            {
                // Values are not computed here; each property evaluates lazily on first read.
                psObj.Properties.Add(new ExtensionProperty(memberName, objCore));
            }

            return psObj;
        }
        #endregion

        #region Static methods used in our own Getters for the ExtensionProperty
        #region Evaluation methods

        /// <summary>
        /// Resolves the property on the object's runtime type, so the value comes from the most
        /// derived interface that defines it.
        /// </summary>
        public static object ComputeExtensionPropertyValue(SdkObjectCore obj, string extensionProperty)
        {
            object computedValue = null;

            Dictionary<string, Type> declaringType;
            Dictionary<string, Object> extensionProperties = GetExtensionPropertiesForType(obj.GetType(), out declaringType);

            if (!extensionProperties.ContainsKey(extensionProperty))
            {
                throw ExceptionHelper.CreateClientSideException(
                            "Util10PS_CustomizationMetadataRepository_ComputeExtensionPropertyValue_ExtensionPropertyMissing",
                            Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument, obj, null, typeof(VimException),
                            ResourceHelper.ResourceService, null,
                            extensionProperty, obj.GetType().Name);
            }

            object commonGetter = extensionProperties[extensionProperty];
            // Any stored value that is not a script block is assumed to be a value path string.
            if (commonGetter is ScriptBlock)
            {
                computedValue = ComputeScriptBlock(obj, (ScriptBlock)commonGetter);
            }
            else
            {
                computedValue = ComputeValueFromExtensionProperty(obj, (string)commonGetter);
            }

            return computedValue;
        }

        /// <summary>
        /// Actually invokes the ScriptBlock.
        /// </summary>
        private static object ComputeScriptBlock(SdkObjectCore obj, ScriptBlock scriptBlock)
        {
            // The object is passed as the script block's argument, and the result is returned
            // without being unrolled into a pipeline.
            return scriptBlock.InvokeReturnAsIs(obj);
        }

        /// <summary>
        /// Access the Extension Data by the given value path, which is in the data object. The value path is
        /// like this: "Config.Hardware.CpuCount".
        /// </summary>
        private static object ComputeValueFromExtensionProperty(SdkObjectCore obj, string valueComputation)
        {
            // Value paths work only on objects that expose extension data; script blocks have no
            // such requirement.
            if(!(obj is ExtensionData))
                throw ExceptionHelper.CreateClientSideException(
                        "Util10PS_CustomizationMetadataRepository_ComputeValueFromExtensionProperty_ExtensionDataMissing",
                        Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument, obj, null, typeof(VimException),
                        ResourceHelper.ResourceService, null,
                        obj.GetType().Name);

            object extensionData = ((ExtensionData)obj).ExtensionData;

            // Strips a leading aggregation word, for example "SUM Config.Hardware.CpuCount"
            // becomes "Config.Hardware.CpuCount" with SUM.
            AggregationFunction? aggregatingFunction = ExtractAggregatingFunction(ref valueComputation);

            List<string> valuePath = new List<string>(valueComputation.Split('.'));
            object pathValue = GetPropertyByPath(extensionData, valuePath);

            // Aggregation applies only when the path produced an array; a single value is returned
            // unchanged even when a function was given.
            if (aggregatingFunction != null && pathValue != null && pathValue.GetType().IsArray)
            {
                pathValue = AggregateCollection((AggregationFunction)aggregatingFunction, (IList)pathValue);
            }

            return pathValue;
        }

        public static AggregationFunction? ExtractAggregatingFunction(ref string expression)
        {
            AggregationFunction? aggregatingFunction = null;
            // The lazy group matches the text before the first space, so a path with no space
            // never carries an aggregation prefix.
            Match aggregatingFunctionMatch = Regex.Match(expression, AGGREGATION_FUNCTION_REGEX);
            if(aggregatingFunctionMatch.Success)
            {
                string aggregatingFunctionString = aggregatingFunctionMatch.Groups["aggregationFunction"].Value;
                try
                {
                    // A prefix that is not a known function name is reported as invalid data
                    // instead of being read as part of the path.
                    aggregatingFunction = CommonUtil.ConvertEnumNameBased<AggregationFunction>(aggregatingFunctionString);
                    expression = Regex.Replace(expression, AGGREGATION_FUNCTION_REGEX, string.Empty);
                }
                catch (Exception aggregationFunctionException)
                {
                    throw ExceptionHelper.CreateClientSideException(
                            "Util10PS_CustomizationMetadataRepository_ExtractAggregatingFunction",
                            Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidData, null, aggregationFunctionException,
                            typeof(VimException), ResourceHelper.ResourceService, null, aggregatingFunctionString);
                }
            }
            return aggregatingFunction;
        }

        /// <summary>
        /// Aggregates a collection using the given aggregation function.
        /// </summary>
        /// <param name="function">The aggregating function that is to be used to aggregate the input collection.</param>
        /// <param name="collection">The collection to be aggregated.</param>
        /// <returns>The result of the aggregation.</returns>
        private static object AggregateCollection(AggregationFunction function, IList collection)
        {
            object result = null;
            if (collection != null)
            {
                switch (function)
                {
                    case AggregationFunction.AVG:
                    case AggregationFunction.MEAN:
                        double sum = 0;
                        int count = 0;
                        foreach (object element in collection)
                        {
                            if (element != null)
                            {
                                sum += Convert.ToDouble(element);
                                count++;
                            }
                        }
                        // Nulls are skipped in both sum and count; with no non-null elements the
                        // result is 0/0, which is NaN for doubles.
                        result = sum / count;
                        break;

                    case AggregationFunction.COUNT:
                        int length = 0;
                        foreach (object element in collection)
                        {
                            if (element != null)
                            {
                                length++;
                            }
                        }

                        result = length;
                        break;

                    case AggregationFunction.MAX:
                        // The first element is the starting value, so an empty collection gives
                        // null here, and a null first element makes the result null.
                        object max = collection.Count > 0 ? collection[0] : null;
                        foreach (object element in collection)
                        {
                            if (element != null && Convert.ToDouble(element) > Convert.ToDouble(max))
                            {
                                max = element;
                            }
                        }
                        result = max;
                        break;

                    case AggregationFunction.MIN:
                        object min = collection.Count > 0 ? collection[0] : null;
                        foreach (object element in collection)
                        {
                            if (element != null && Convert.ToDouble(element) < Convert.ToDouble(min))
                            {
                                min = element;
                            }
                        }
                        result = min;
                        break;

                    case AggregationFunction.SUM:
                        double totalSum = 0;
                        foreach (object element in collection)
                        {
                            if (element != null)
                            {
                                totalSum += Convert.ToDouble(element);
                            }
                        }
                        result = totalSum;
                        break;

                    case AggregationFunction.UNIQUE:
                        // Uniqueness uses Equals through ArrayList.Contains, keeping first-seen
                        // order; the comparison is quadratic in the number of elements.
                        ArrayList uniqueElements = new ArrayList();
                        foreach (object element in collection)
                        {
                            if (element != null)
                            {
                                if (!uniqueElements.Contains(element))
                                {
                                    uniqueElements.Add(element);
                                }
                            }
                        }

                        result = uniqueElements.ToArray();
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a value accessing path of the object. 
        /// </summary>
        /// <param name="obj">Object to get the value from.</param>
        /// <param name="path">Value path of the object which is to be obtained.</param>
        private static object GetPropertyByPath(object obj, List<string> path)
        {
            object result = null;
            if (path == null || path.Count == 0)
            {
                result = obj;
            }
            else if (obj != null)
            {
                // An array applies the remaining path to each element and flattens one level, so
                // "Disks.Size" over three disks gives three sizes.
                if (obj.GetType().IsArray)
                {
                    // Obtain the result as array, by using reflection process each element in the array 
                    // The result for each of these elements should be added separately to the result collection
                    result = new List<object>();
                    foreach (object item in ((IEnumerable)obj))
                    {
                        object current = GetPropertyByPath(item, path);
                        if ((current != null) && (current.GetType().IsArray))
                        {
                            ((List<object>)result).AddRange(((IEnumerable<object>)current));
                        }
                        else
                        {
                            ((List<object>)result).Add(current);
                        }
                    }
                    result = ((List<object>)result).ToArray();
                }
                else
                {
                    // Path segments are matched without regard to case, so "config.hardware"
                    // resolves the same as "Config.Hardware".
                    PropertyInfo property = obj.GetType().GetProperty(path[0],
                        BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

                    if (property == null)
                    {
                        throw ExceptionHelper.CreateClientSideException(
                                "Util10PS_CustomizationMetadataRepository_GetPropertyByPath_PropertyMissing",
                                Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidData, obj, null, typeof(VimException),
                                ResourceHelper.ResourceService, null,
                                obj.GetType().Name, path[0]);
                    }

                    // A null value partway along the path ends the walk with null instead of
                    // throwing.
                    result = GetPropertyByPath(property.GetValue(obj, null),
                        (path.Count > 1 ? path.GetRange(1, path.Count - 1) : null));
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the extension property on the given type, by searching in the extension property repository
        /// for this type and all its substitutes (i.e. the types which use this type as an adapter using
        /// Add-ExtensionProperty cmdlet.
        /// </summary>
        /// <param name="type">Type to be checked.</param>
        /// <param name="declaringType">
        /// Map of extension property names indexed by the type on which the extension property was
        /// declared. The index is the extension property name and the actual type is the declaring
        /// type
        /// </param>
        private static Dictionary<string, object> GetExtensionPropertiesForType(Type type,
            out Dictionary<string, Type> declaringType)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // Fetch all interfaces the type may implement
            List<Type> interfaceHierarchy = new List<Type>(type.GetInterfaces());

            // The type itself is searched last, so its own properties override those inherited
            // from its interfaces.
            interfaceHierarchy.Add(type);

            // Create the return type
            Dictionary<string, Type> extPropDeclaringType = new Dictionary<string, Type>();

            lock (_extensionPropertyMap)
            {
                // Search in all interfaces and the type itself
                foreach (Type ifce in interfaceHierarchy)
                {
                    if (_extensionPropertyMap.ContainsKey(ifce))
                    {
                        // Gather all the extension properties defined in this class
                        foreach(KeyValuePair<string,object> extensionPropertyEntry in _extensionPropertyMap[ifce])
                        {
                            if (!extPropDeclaringType.ContainsKey(extensionPropertyEntry.Key))
                            {
                                extPropDeclaringType[extensionPropertyEntry.Key] = ifce;
                            }

                            // A later entry replaces an earlier one only when its type is, or
                            // derives from, the interface that currently declares the name, so a
                            // more derived definition wins and an unrelated sibling interface does
                            // not.
                            if (ifce == extPropDeclaringType[extensionPropertyEntry.Key] ||
                                ifce.GetInterface(extPropDeclaringType[extensionPropertyEntry.Key].FullName) != null)
                            {
                                result[extensionPropertyEntry.Key] = extensionPropertyEntry.Value;
                                extPropDeclaringType[extensionPropertyEntry.Key] = ifce;
                            }
                        }
                    }
                }
            }

            declaringType = extPropDeclaringType;
            return result;
        }

        /// <summary>
        /// Compares two extension properties' values
        /// </summary>
        /// <param name="value1">First extension property</param>
        /// <param name="value2">Second extension property</param>
        private static bool CompareExtensionPropertyValue(object value1, object value2)
        {
            // Values are compared by their text, so a script block and a path string with the same
            // text count as equal.
            return (value1.ToString() == value2.ToString());
        }
        #endregion
        #endregion
    }


    /// <summary>
    /// Represents an extension property. It is actually a wrapper over the real extension property.
    /// Extension properties are either script blocks, or a value path for either of the extended objects.
    /// The getter of the Extension Property checks whethe the value of the field is a script block and depending
    /// on that invokes the script block, or retrieve the value path property from the property of the wrapped
    /// object.
    /// </summary>
    public class ExtensionProperty : SimpleExtensionProperty
    {
        /// <summary>
        /// The value is cached after the first successful evaluation; a failed evaluation is
        /// retried on the next read.
        /// </summary>
        private bool _valueEvaluated;

        public ExtensionProperty(string name, SdkObjectCore extendedObject) : 
        base(name, null, extendedObject) {
        }

        protected override object GetValue()
        {
            if (!_valueEvaluated)
            {
                // Updates on the extension data are locked only when hints exist for this type and
                // property, so the value is computed against a stable snapshot.
                bool useUpdates = _extendedObject is ExtensionData && Util10.CustomizationMetadataHelper.AreHintsDefinedForTypeAndProperty(_extendedObject.GetType(), _name);
                try
                {
                    if(useUpdates)
                    {
                        ((ExtensionData)_extendedObject).LockUpdates();
                    }
                    _value = CustomizationMetadataRepository.ComputeExtensionPropertyValue((SdkObjectCore)_extendedObject, _name);
                    _valueEvaluated = true;
                }
                finally
                {
                    // Unlocked in finally so a failing computation never leaves updates locked.
                    if(useUpdates)
                    {
                        ((ExtensionData)_extendedObject).UnlockUpdates();
                    }
                }
            }
            return _value;
        }

        public override PSMemberInfo Copy()
        {
            // A copy starts unevaluated and computes its value again instead of reusing the cached
            // one.
            return new ExtensionProperty(_name, (SdkObjectCore)_extendedObject);
        }
    }
    #endregion
}
