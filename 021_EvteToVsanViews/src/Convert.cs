using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Copies objects between binding types whose simple type names match, walking properties,
    /// arrays and enums recursively.
    /// </summary>
    public class Convert {
        private const string VSAN_BINDING_NAMESPACE = "VsanApi";
        public Convert() {
        }

        /// <summary>
        /// Convert the source object to an object of type defined by the targetNamespace and targetAssembly.
        /// </summary>
        /// <param name="source">The object to be converted.</param>
        /// <param name="targetNamespace">The namespace of the result object.</param>
        /// <param name="targetAssembly">The assembly of the result object.</param>
        public static object ToType(object source, string targetNamespace, Assembly targetAssembly) {

            object vsanInstance = null;

            // A null source yields null rather than an exception, so callers can pass optional
            // values straight through.
            if (source == null) {
                return vsanInstance;
            }

            var typeInfo = System.Reflection.IntrospectionExtensions.GetTypeInfo(source.GetType());
            // The target type is looked up by the source's simple name under the target namespace,
            // so both sides must share type names.
            string targetTypeFullName = targetNamespace + "." + typeInfo.Name;
            Type resultType = null;

            // For the views namespace a missing type is not an error: the object falls back to the
            // VIM conversion instead.
            if (targetNamespace == "EvteTo.Vsan.Views")
            {
                resultType = targetAssembly.GetType(targetTypeFullName);
                if (resultType == null)
                {
                    vsanInstance = VIConvert.ToVim(source);
                }
                else
                {
                    vsanInstance = ToType(source, typeInfo, resultType);
                }
            }
            else
            {
                // The throwOnError overload makes a missing target type in any other namespace
                // fail immediately.
                resultType = targetAssembly.GetType(targetTypeFullName, true);
                vsanInstance = ToType(source, typeInfo, resultType);
            }

            return vsanInstance;
        }

        /// <summary>
        /// Converts an object of one type into an object of another.
        /// </summary>
        /// <param name="source">The object to be converted.</param>
        /// <param name="sourceType">The actual type of the source object.</param>
        /// <param name="resultType">The target type of the result object.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.InvalidOperationException"></exception>
        /// <returns>An object of the resultType.</returns>
        public static object ToType(object source, Type sourceType, Type resultType) {
            object vsanInstance = null;

            if (sourceType == null) {
                throw new ArgumentNullException("sourceType");
            }
            if (resultType == null) {
                throw new ArgumentNullException("resultType");
            }

            // Only the simple names must agree; namespaces differ by design, so a name mismatch
            // means the caller paired the wrong types.
            if (!resultType.Name.Equals(sourceType.Name)) {
                throw new InvalidOperationException(
                String.Format(CoreProviderResources.InvalidObjectType,
                            sourceType.FullName, resultType.FullName));
            }

            if (source != null) {
                // Identical types need no copy, so the same instance is returned and shared with
                // the caller.
                if (sourceType == resultType) {
                    vsanInstance = source;
                } else if (System.Reflection.IntrospectionExtensions.GetTypeInfo(sourceType).IsArray) {
                    Array sourceArray = (Array)source;
                    // Items go into an ArrayList first because null or unconvertible items are
                    // dropped, so the result can be shorter than the source.
                    ArrayList instanceArray = new ArrayList();
                    for (int i = 0; i < sourceArray.Length; i++) {
                        object item = sourceArray.GetValue(i);
                        if (item != null) {
                            Type itemSourceType = item.GetType();
                            // Each item is resolved by its own runtime type, so derived element
                            // types map to their matching derived target types.
                            Type resultItemType = ReflectionCache.GetType(resultType.Assembly, resultType.Namespace, itemSourceType.Name);
                            if (resultItemType != null) {
                                instanceArray.Add(ToType(item, itemSourceType, resultItemType));
                            } else if (itemSourceType.Namespace == "VsanApi_650" || itemSourceType.Namespace == VSAN_BINDING_NAMESPACE) {
                                // Enum types that are used by both duplicated bindings and diff service specs
                                // need to be converted by VIConvert.ToVim in order to avoid exceptions.
                                instanceArray.Add(VIConvert.ToVim(item));
                            }
                        }
                    }
                    // The element type comes from the declared result array type, so every
                    // converted item must be assignable to it.
                    vsanInstance = instanceArray.ToArray(resultType.GetElementType());
                } else if (sourceType.IsEnum) {
                    // Enums map by member name, ignoring case, so the numeric values on the two
                    // sides need not agree.
                    vsanInstance = Enum.Parse(resultType, source.ToString(), true);
                } else {
                    // Types without a default constructor are left unconverted and return null.
                    ConstructorInfo ctor = ReflectionCache.GetTypeDefaultConstructor(resultType);
                    if (ctor != null) {
                        vsanInstance = ctor.Invoke(new object[] { });
                        Dictionary<string, PropertyInfo> sourceProps = ReflectionCache.GetTypeProperties(sourceType);
                        Dictionary<string, PropertyInfo> vimProps = ReflectionCache.GetTypeProperties(resultType);
                        foreach (KeyValuePair<string, PropertyInfo> sourcePair in sourceProps) {
                            PropertyInfo resultProp = null;
                            // Source properties with no same-named target property are skipped
                            // silently.
                            vimProps.TryGetValue(sourcePair.Key, out resultProp);
                            if (resultProp != null) {
                                object sourceValue = sourcePair.Value.GetValue(source, null);
                                if (sourceValue != null) {
                                    Type sourceValueType = sourceValue.GetType();
                                    object resultValue = null;
                                    // A nested value's target type is found by its own simple name
                                    // in the result type's namespace.
                                    string resultValueTypeName = sourceValueType.Name;
                                    Type resultValueType = ReflectionCache.GetType(resultType.Assembly, resultType.Namespace, resultValueTypeName);
                                    if (resultValueType != null) {
                                        resultValue = ToType(sourceValue, sourceValueType, resultValueType);
                                    } else if (sourceValueType.Namespace == "VsanApi_650" || sourceValueType.Namespace == VSAN_BINDING_NAMESPACE) {
                                        // Enum types that are used by both duplicated bindings and diff service specs
                                        // need to be converted by VIConvert.ToVim in order to avoid exceptions.
                                        resultValue = VIConvert.ToVim(sourceValue);
                                    }
                                    bool setValue = true;
                                    if (resultProp.PropertyType.IsGenericType &&
                                        resultProp.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                                        // nullable type
                                        PropertyInfo specifiedProp = null;
                                        // A source value for a nullable target is copied only when
                                        // its companion flag property, named with "specified"
                                        // appended, is true.
                                        sourceProps.TryGetValue(sourcePair.Key + "specified", out specifiedProp);
                                        if (specifiedProp != null) {
                                            setValue = (bool)specifiedProp.GetValue(source, null);
                                        }
                                    }
                                    if (setValue) {
                                        // Values from the source binding namespace or the VIM
                                        // namespace use the converted value; values of any other
                                        // type, such as strings and primitives, are assigned as
                                        // they are.
                                        if (sourceValueType.Namespace.Equals(sourceType.Namespace) || sourceValueType.Namespace.Equals("EvteTo.Vim")) {
                                            resultProp.SetValue(vsanInstance, resultValue, null);
                                        } else {
                                            resultProp.SetValue(vsanInstance, sourceValue, null);
                                        }
                                    }
                                }
                                // The target's flag property is updated even when the source value
                                // is null, so an absent value clears the flag.
                                if (!resultProp.PropertyType.IsByRef) {
                                    // For enum types that can't be null, there is a special property with "specified" at the end, and we must set its value to true.
                                    PropertyInfo specifiedProp = null;
                                    // The flag is looked up by the lowercased property name plus
                                    // "specified", which relies on the property dictionary
                                    // matching that form.
                                    vimProps.TryGetValue(resultProp.Name.ToLowerInvariant() + "specified", out specifiedProp);
                                    // The value of this property should be the same as the validity of the value of the Enum type property just above
                                    if (specifiedProp != null) {
                                        specifiedProp.SetValue(vsanInstance, (sourceValue != null), null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return vsanInstance;
        }
    }
}
