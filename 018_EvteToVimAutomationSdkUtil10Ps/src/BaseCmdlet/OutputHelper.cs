using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;

using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   
    public class OutputHelper
    {
        /// <summary>
        /// Keys are Uids compared with the default ordinal, case-sensitive string comparer. A null
        /// Uid makes Add throw ArgumentNullException.
        /// </summary>
        private readonly Dictionary<string, Object> _outputCache = new Dictionary<string, Object>();
        private readonly BaseCmdlet _cmdlet;

        /// <summary>
        /// This exposes the live dictionary, so a caller that adds or removes entries changes both
        /// later duplicate checks and not-found reports.
        /// </summary>
        public IDictionary<string, Object> OutputCache
        {
            get { return _outputCache; }
        }

        /// <summary>
        /// Initializes the helper for the given cmdlet.
        /// OutputCache is a hash of objects identified by their UID and avoids sending the same object twice.
        /// If this is not done, Powershell will sometimes return duplicate objects when you issue
        /// a cmdlet such as Get-VM | Get-NetworkAdapter
        /// </summary>
        /// <param name="cmdlet">The cmdlet whose output is handled.</param>
        public OutputHelper(BaseCmdlet cmdlet)
        {
            this._cmdlet = cmdlet;
        }

        public delegate String OutputItemToStringConverter(Object item);

        /// <summary>
        /// This method should be called when the implemented Cmdlet is ready 
        /// to return a result to the pipeline.  It keeps a cache  of sent objects 
        /// so it automatically ignores duplicate items.
        /// 
        /// There is an issue where cmdlets can sometimes return duplicate items, 
        /// while on other occasions they do not, so duplicate items are filtered out here.
        /// </summary>
        /// <param name="obj">The cmdlet can send collections as single objects and it will
        /// not spot duplicates in the collection.</param>
        public bool ShouldWriteObject(Object obj)
        {
            bool shouldWriteObject = true;

            // Unwrap first so that a PSObject wrapper and its bare base object share one Uid entry
            // and count as the same item.
            if (obj is PSObject)
            {
                obj = ((PSObject)obj).BaseObject;
            }

            // Only VIObjectCore items are tracked. Anything else is always written and never
            // cached, so the overloads that read the cache never see it.
            VIObjectCore vIObject = obj as VIObjectCore;
            if (vIObject != null)
            {
                String uid = vIObject.Uid;
                if (_outputCache.ContainsKey(uid))
                {
                    shouldWriteObject = false;
                    CoreServiceFactory.CoreService.Diagnostics.WriteInfo("ShouldWriteObject returned 'false' for object", obj);
                }
                else
                {
                    // The first object sent with a given Uid is the one kept. Later ones with the
                    // same Uid are dropped, and the cache keeps the first one's values for the
                    // not-found checks.
                    _outputCache.Add(uid, obj);
                }
            }

            return shouldWriteObject;
        }

        /// <summary>
        /// Checks whether an object was found for each filter. In case an object is not found
        /// an error is reported. This method can be called only after all the result records
        /// have been received by the cmdlet and have been cached. The negotiated protocol ensures
        /// results are returned before the processing has finished and the output helper is destroyed.
        /// </summary>
        /// <param name="nameProperty">The name property of the object.</param>
        public void ReportErrorIfNotFound(IList<string> nameFilterList)
        {
            ReportErrorIfNotFound(nameFilterList, typeof(EvteTo.VimAutomation.Sdk.Types.V1.NamedObject).GetProperty("Name"));
        }

        public void ReportErrorIfNotFound(IList<string> nameFilterList, PropertyInfo nameProperty)
        {
            ReportErrorIfNotFound(nameFilterList, nameProperty, _outputCache.Values);
        }

        /// <summary>
        /// Checks whether an object was found for each filter. In case an object is not found
        /// an error is reported. This method can be called only after all the result records
        /// have been received by the cmdlet and have been cached. The negotiated protocol ensures
        /// results are returned before the processing has finished and the output helper is destroyed.
        /// This method has more generic argument - it get a delegate which returns the string
        /// representation of the object.
        /// </summary>
        /// <param name="stringRepresentationName">The name of the compared representation, used in the error.</param>
        /// <param name="toStringConverter">Returns the string representation of an object.</param>
        public void ReportErrorIfNotFound(IList<string> filterList, String stringRepresentationName, OutputItemToStringConverter toStringConverter)
        {
            if (filterList == null)
            {
                return;
            }

            // One error is written per unmatched entry, so a value listed twice that matches
            // nothing yields two errors. An empty list writes none.
            foreach (String filterName in filterList)
            {
                // If the given name contains any wildcard chars then we can not be sure it has been found for sure.
                // Because for example: interpret "vm*" as "vm2", "vm3" as not "not found"... so do not perform 
                // this check for such names.
                if (!WildcardPattern.ContainsWildcardCharacters(filterName))
                {
                    // There are no wildcard characters here, so the pattern is an exact but
                    // case-insensitive match. "vm1" matches "VM1" but not "vm10".
                    WildcardPattern wildcardPattern = new WildcardPattern(filterName, WildcardOptions.Compiled | WildcardOptions.IgnoreCase);
                    Boolean objectFound = false;
                    // This overload only checks cached objects. The converter is called for each
                    // one until the first match.
                    foreach (Object obj in _outputCache.Values)
                    {
                        if (wildcardPattern.IsMatch(toStringConverter(obj)))
                        {
                            objectFound = true;
                            break;
                        }
                    }

                    if (!objectFound)
                    {
                        WriteNotFoundError(stringRepresentationName, filterName);
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether an object was found for each filter. In case an object is not found
        /// an error is reported. This method can be called only after all the result records
        /// have been received by the cmdlet and have been cached or when the list of the 
        /// results is known. This method has additional arguments that lets the caller to
        /// specify a different list of results and a propertry whose values to be check
        /// against the list of filters.
        /// </summary>
        public void ReportErrorIfNotFound(IList<string> nameFilterList, PropertyInfo nameProperty, System.Collections.ICollection outputList)
        {
            if (nameFilterList == null)
            {
                return;
            }

            if (nameProperty == null)
            {
                // When no property is given, the Name property of NamedObject is used. Objects of
                // other types throw TargetException below and are skipped.
                nameProperty = typeof(NamedObject).GetProperty("Name");
            }

            foreach (String nameFilter in nameFilterList)
            {
                // If the given name contains any wildcard chars then we can not be sure it has been found for sure.
                // Because for example: interpret "vm*" as "vm2", "vm3" as not "not found"... so do not perform 
                // this check for such names.
                if (!WildcardPattern.ContainsWildcardCharacters(nameFilter))
                {
                    WildcardPattern wildcardPattern = new WildcardPattern(nameFilter, WildcardOptions.Compiled | WildcardOptions.IgnoreCase);
                    Boolean objectFound = false;
                    // The caller supplies outputList, so this check can run against a result set
                    // other than the cache.
                    foreach (Object obj in outputList)
                    {
                        String objName;
                        try
                        {
                            // The property value is cast to String, so the property must be
                            // string-typed.
                            objName = (String)nameProperty.GetValue(obj, null);
                        }
                        catch (TargetException)
                        {
                            // The specified object does not match the target type.
                            continue;
                        }

                        if (wildcardPattern.IsMatch(objName))
                        {
                            objectFound = true;
                            break;
                        }
                    }

                    if (!objectFound)
                    {
                        WriteNotFoundError(nameProperty.Name, nameFilter);
                    }
                }
            }
        }


        /// <summary>
        /// Checks whether an object was found for each filter. In case an object is not found
        /// an error is reported. This method can be called only after all the result records
        /// have been received by the cmdlet and have been cached. The negotiated protocol ensures
        /// results are returned before the processing has finished and the output helper is destroyed.
        /// </summary>
        /// <param name="propertyInfo">The property witch values to be checked</param>
        public void ReportErrorIfNotFound<T>(IList<T> filterList, PropertyInfo propertyInfo)
        {
            if (filterList == null)
            {
                return;
            }

            // Wildcards are not skipped here. Each value is compared with Equals, so strings are
            // matched exactly and case-sensitively.
            foreach (T filterVal in filterList)
            {
                Boolean objectFound = false;
                foreach (Object obj in _outputCache.Values)
                {
                    // Every cached object must carry this property, because a TargetException is
                    // not caught here.
                    T objVal = (T)propertyInfo.GetValue(obj, null);
                    if (filterVal.Equals(objVal))
                    {
                        objectFound = true;
                        break;
                    }
                }

                if (!objectFound)
                {
                    WriteNotFoundError(propertyInfo.Name, filterVal.ToString());
                }
            }
        }

        /// <summary>
        /// Produces and writes an generic "Object"_NotFound error
        /// </summary>
        public void WriteNotFoundError(String propertyName, String filterName)
        {
            // It is executed only when the cmdlet finish its execution successfully.
            // Therefor the error is reported in the end.
            String objName = null;

            // Only attributes declared on the cmdlet's own class are read, since inherit is false.
            // With none, or more than one, the noun falls back to "Object".
            Object[] attributes = _cmdlet.GetType().GetCustomAttributes(typeof(CmdletAttribute), false);
            if (attributes.Length == 1)
            {
                CmdletAttribute attr = (CmdletAttribute)attributes[0];
                // The noun names the missing object only for Get cmdlets. For other verbs the
                // generic "Object" is used.
                if (attr.VerbName == VerbsCommon.Get)
                {
                    objName = attr.NounName;
                }
            }

            // If we reach this code something has gone wrong. All usages of ReportErrorIfNotFound should
            // add cmdlet's attributes. Also the same applies for all methods using the attributes. 
            if (objName == null)
            {
                objName = "Object";
            }

            // The message arguments are the object noun and the filter value, in that order. The
            // error is non-terminating, so the cmdlet keeps running.
            _cmdlet.MessageHelper.WriteNonTerminatingError(ExceptionHelper.CreateClientSideException(
                "Core_OutputHelper_WriteNotFoundError",     // message id
                EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.ObjectNotFound,  // error category
                null,                                       // target object
                null,                                       // inner exception.
                typeof(VimException),                       // exception type
                ResourceHelper.ResourceService,             // resource service
                null,                                       // resource name
                objName, filterName));
        }
    }
}
