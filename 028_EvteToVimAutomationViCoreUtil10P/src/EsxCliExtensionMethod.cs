/*
 * Invokes ESXCLI methods on an extended object and turns dictionary results into EsxCliObject
 * instances. InvokeMethod uses named-argument invocation when the only argument is an
 * EsxCliNamedArgumentCollection, and otherwise defers to the base ExtensionMethod. Every
 * Dictionary<string, object> in the result, whether returned alone or as an element of an array,
 * is paired with a new empty EsxCliObject. That object comes from the client's
 * DynamicTypeManagerService and is filled by WrapNestedObject, which recurses through nested
 * dictionaries and arrays of them.
 */
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Service;
using EvteTo.VimAutomation.ViCore.Types.V1.EsxCli;
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Util10;
using MethodInfo = EvteTo.VimAutomation.ViCore.Interop.V1.MethodInfo;

namespace EvteTo.VimAutomation.ViCore.Util10Ps
{
    /// <summary>
    /// Class for wrapper over Esx Cli extension methods. This needs to have special handling in
    /// our code, so we need to have a specialized wrapper for it.
    /// </summary>
    public class EsxCliExtensionMethod
        : ExtensionMethod
    {
        /// <summary>
        /// Kept as the interop type because named-argument invocation and the client lookups need
        /// it, and Copy hands it to the new instance.
        /// </summary>
        private readonly VIObjectCoreInterop _extendedObject;

        public EsxCliExtensionMethod(VIObjectCoreInterop extendedObject, MethodInfo methodInfo)
            : base(extendedObject, methodInfo)
        {
            _extendedObject = extendedObject;
        }

        protected override object InvokeMethod(params object[] arguments)
        {
            object result = null;

            // Named arguments apply only when exactly one argument is passed and it is an
            // EsxCliNamedArgumentCollection; any other shape, including several arguments, goes to
            // the base invocation unchanged.
            EsxCliNamedArgumentCollection namedArguments = arguments.HasValue() && (arguments.Length == 1) && (arguments[0] is EsxCliNamedArgumentCollection) ? (EsxCliNamedArgumentCollection)arguments[0] : null;

            object invokeResult = null;

            if (namedArguments != null)
            {
                // Named arguments need a NamedArgumentMethodInfo; with any other method info the
                // call throws ArgumentException before anything is invoked.
                NamedArgumentMethodInfo methodInfo = this._methodInfo as NamedArgumentMethodInfo;
                if (methodInfo == null)
                {
                    throw new ArgumentException("Cannot invoke method with named arguments", "arguments");
                }

                invokeResult = methodInfo.InvokeWithNamedArguments(this._extendedObject, namedArguments);
            }
            else
            {
                invokeResult = base.InvokeMethod(arguments);
            }

            // A null result is returned as null without any wrapping.
            if (invokeResult != null)
            {
                // Array results are rebuilt in the same order: dictionaries become wrapped
                // EsxCliObjects and everything else is kept, so { dict, "x" } becomes {
                // EsxCliObject, "x" }.
                if (invokeResult.GetType().IsArray)
                {
                    List<object> resultCollection = new List<object>();

                    foreach (object res in ((object[])invokeResult))
                    {
                        if (res is Dictionary<string, object>)
                        {
                            // Each dictionary gets its own fresh empty object from the extended
                            // object's client, so wrapped entries never share an instance.
                            EsxCliObject psObj = ((DynamicTypeManagerService)ViCoreServiceFactory.ViCoreService.GetClientService(_extendedObject.GetClient(), typeof(DynamicTypeManagerService))).CreateEmptyEsxCliObject();

                            resultCollection.Add(WrapNestedObject(psObj, (Dictionary<string, object>)res, _extendedObject.GetClient()));
                        }
                        else
                        {
                            resultCollection.Add(res);
                        }
                    }
                    result = resultCollection.ToArray();
                }
                else if (invokeResult is Dictionary<string, object>)
                {
                    result = WrapNestedObject(((DynamicTypeManagerService)ViCoreServiceFactory.ViCoreService.GetClientService(_extendedObject.GetClient(), typeof(DynamicTypeManagerService))).CreateEmptyEsxCliObject(),
                        (Dictionary<string, object>)invokeResult, _extendedObject.GetClient());
                }
                else
                {
                    result = invokeResult;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a member table from propertyList and attaches it to obj through
        /// ObjectCustomizationUtil.ExtendObject, recursing into values that are dictionaries or
        /// arrays of dictionaries.
        /// </summary>
        private static object WrapNestedObject(object obj, Dictionary<string, object> propertyList,
            VIAutomation client)
        {
            object result;

            // Null, value-type and string targets are returned unchanged, and propertyList is then
            // ignored.
            if (obj == null || obj.GetType().IsValueType || obj.GetType() == typeof(string))
            {
                result = obj;
            }
            else
            {
                Dictionary<string, object> hashtable = new Dictionary<string, object>();
                foreach (string memberName in propertyList.Keys)
                {
                    // Scalars, meaning null, value types and strings, are copied straight into the
                    // table.
                    if (propertyList[memberName] == null || propertyList[memberName].GetType().IsValueType
                        || propertyList[memberName].GetType() == typeof(string))
                    {
                        hashtable.Add(memberName, propertyList[memberName]);
                    }
                    else if (propertyList[memberName].GetType().IsArray)
                    {
                        List<object> hashtableArray = new List<object>();
                        // An empty array yields an empty object[] member; otherwise the type of
                        // the first element decides how the whole array is handled.
                        if (((Object[])propertyList[memberName]).Length > 0)
                        {
                            Type typeofContent = ((Object[])propertyList[memberName])[0].GetType();
                            if (typeofContent.IsValueType || typeofContent == typeof(string))
                            {
                                // Arrays of value types or strings are copied element for element.
                                hashtableArray = new List<object>((Object[])propertyList[memberName]);
                            }
                            else
                            {
                                // Any other array is read as nested dictionaries, each wrapped in
                                // its own new EsxCliObject from the same client.
                                foreach (Dictionary<string, object> componentHashtable in
                                    (Object[])propertyList[memberName])
                                {
                                    EsxCliObject componentPSObj = ((DynamicTypeManagerService)ViCoreServiceFactory.ViCoreService.GetClientService(client, typeof(DynamicTypeManagerService))).CreateEmptyEsxCliObject();
                                    hashtableArray.Add(
                                        WrapNestedObject(componentPSObj, componentHashtable, client));
                                }
                            }
                        }

                        hashtable.Add(memberName, hashtableArray.ToArray());
                    }
                    else
                    {
                        // All remaining values are treated as a nested dictionary and wrapped
                        // recursively, so the nesting depth of the result matches the input.
                        object wrappedObject =
                            WrapNestedObject(((DynamicTypeManagerService)ViCoreServiceFactory.ViCoreService.GetClientService(client, typeof(DynamicTypeManagerService))).CreateEmptyEsxCliObject(),
                            (Dictionary<string, object>)propertyList[memberName], client);

                        hashtable.Add(memberName, wrappedObject);
                    }
                }

                result = ObjectCustomizationUtil.ExtendObject(obj, hashtable);
            }
            return result;
        }

        public override PSMemberInfo Copy()
        {
            // The copy reuses the same extended object and method info rather than cloning them.
            return new EsxCliExtensionMethod(_extendedObject, this._methodInfo);
        }

        public override string TypeNameOfValue
        {
            get
            {
                // Reports this wrapper's own type name as the member's value type.
                return typeof(EsxCliExtensionMethod).FullName;
            }
        }
    }
}
