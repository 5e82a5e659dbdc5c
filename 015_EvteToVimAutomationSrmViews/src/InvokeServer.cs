/*
 * Wraps the results of SRM WSDL calls in view objects that carry the SrmClient they came from.
 * Managed object references pass through Convert.ToView and go into new SrmManagedObject or Vim
 * view instances. Data objects are built as view objects and fill themselves through
 * MapsToWsdl.LoadFromWsdl. For data-object lists, the view class comes from a reflection-built map
 * kept in a static field, keyed by the runtime WSDL type. A null input gives default(TOut) or a
 * null list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views.Utils
{
    internal static class InvokeServer
    {
        /// <summary>
        /// Maps a WSDL data type to the view class that loads it. It stays null until the first
        /// FindViewType call builds it, and is then reused for every later lookup.
        /// </summary>
        private static System.Collections.Generic.Dictionary<System.Type, System.Type> _wsdlToViewTypeMap;

        public delegate ManagedObjectReference GetMoServerCall();

        /// <summary>
        /// Runs the call and wraps the returned reference in a new TOut bound to client, while a
        /// null reference gives default(TOut). Any exception from the call or the conversion goes
        /// to client.ProcessException together with serverFunctionName, and the exception it
        /// returns is thrown instead.
        /// </summary>
        public static TOut CallForMo<TOut>(GetMoServerCall serverCall, SrmClient client, string serverFunctionName) where TOut : SrmManagedObject, new()
        {
            TOut managedObject;
            TOut t;
            try
            {
                ManagedObjectReference managedObjectReference = serverCall.Invoke();
                if (managedObjectReference == null)
                {
                    t = default(TOut);
                    return t;
                }
                else
                {
                    managedObject = new TOut()
                    {
                        MoRef = Convert.ToView(managedObjectReference),
                        Client = client
                    };
                }
            }
            catch (Exception exception)
            {
                throw client.ProcessException(exception, serverFunctionName);
            }
            t = managedObject;
            return t;
        }

        /// <summary>
        /// Same wrapping as CallForMo but without exception handling, so failures in Convert.ToView
        /// or the TOut constructor reach the caller unchanged.
        /// </summary>
        public static TOut ConvertOutputForManagedObject<TOut>(this ManagedObjectReference moRef, SrmClient client) where TOut : SrmManagedObject, new()
        {
            TOut managedObject;
            TOut t;
            if (moRef == null)
            {
                t = default(TOut);
            }
            else
            {
                managedObject = new TOut()
                {
                    MoRef = Convert.ToView(moRef),
                    Client = client
                };
                t = managedObject;
            }
            return t;
        }

        /// <summary>
        /// Gives each reference its own new TOut sharing the same client, in list order. An empty
        /// list gives an empty list.
        /// </summary>
        public static List<TOut> ConvertOutputForManagedObjectList<TOut>(IList<ManagedObjectReference> wsdlMoRefList, SrmClient client) where TOut : SrmManagedObject, new()
        {
            if (wsdlMoRefList == null)
            {
                return null;
            }
            List<TOut> tOuts = new List<TOut>();
            foreach (ManagedObjectReference wsdlMoRef in wsdlMoRefList)
            {
                TOut mo = new TOut()
                {
                    MoRef = Convert.ToView(wsdlMoRef),
                    Client = client
                };
                tOuts.Add(mo);
            }
            return tOuts;
        }

        public delegate TOut CreateVimObjectDelegate<TOut>(EvteTo.Vim.ManagedObjectReference moRef, EvteTo.Vim.VimClient vimClient);

        /// <summary>
        /// The caller's delegate builds each element from the converted reference and
        /// client.VimClient, so the result holds Vim views rather than SRM managed objects.
        /// </summary>
        public static List<TOut> ConvertOutputForVimManagedObjectList<TOut>(IList<ManagedObjectReference> wsdlMoRefList, SrmClient client, CreateVimObjectDelegate<TOut> createVimObjectDelegate) where TOut : EvteTo.Vim.ViewBase
        {
            if (wsdlMoRefList == null)
            {
                return null;
            }

            List<TOut> tOuts = new List<TOut>();
            foreach (ManagedObjectReference wsdlMoRef in wsdlMoRefList)
            {
                tOuts.Add(createVimObjectDelegate.Invoke(Convert.ToView(wsdlMoRef), client.VimClient));
            }
            return tOuts;
        }

        /// <summary>
        /// Picks each view class from the element's runtime type, so a derived WSDL object gets its
        /// derived view. Elements must be non-null, because the lookup calls GetType on them.
        /// </summary>
        public static List<TOut> ConvertOutputForDataObjectList<TIn, TOut>(this IList<TIn> wsdlObjectList, SrmClient client) where TOut : SrmObject, MapsToWsdl<TIn>, new()
        {
            List<TOut> tOuts;
            if (wsdlObjectList == null)
            {
                tOuts = null;
            }
            else
            {
                tOuts = new List<TOut>();
                foreach (TIn wsdlObject in wsdlObjectList)
                {
                    TOut mappedViewObject = CreateMappedViewObject<TIn, TOut>(wsdlObject);
                    mappedViewObject.LoadFromWsdl(wsdlObject, client);
                    tOuts.Add(mappedViewObject);
                }
            }
            return tOuts;
        }

        private static TOut CreateMappedViewObject<TIn, TOut>(TIn wsdlObject) where TOut : SrmObject, MapsToWsdl<TIn>, new()
        {
            // Uses the mapped class's public parameterless constructor, or TOut itself when the
            // runtime type has no entry. The cast throws InvalidCastException if the mapped class
            // is not assignable to TOut.
            return (TOut)(FindViewType(wsdlObject) ?? typeof(TOut)).GetConstructor(Type.EmptyTypes).Invoke(null);
        }

        private static System.Type FindViewType(object wsdlObject)
        {
            if (_wsdlToViewTypeMap == null)
            {
                _wsdlToViewTypeMap = CreateWsdlToViewTypeMap();
            }
            // Only the exact runtime type is looked up, with no fallback to a base type's entry,
            // and a miss leaves result null.
            _wsdlToViewTypeMap.TryGetValue(wsdlObject.GetType(), out var result);
            return result;
        }

        /// <summary>
        ///     Populates a SRM-Wsdl -to - SRM-view class mapping it based on conversion interfaces the view class implements.
        ///     Can handle inheritance.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<System.Type, System.Type> CreateWsdlToViewTypeMap()
        {
            var map = new System.Collections.Generic.Dictionary<System.Type, System.Type>();
            // Only view classes in the assembly that defines MapsToWsdl<> are scanned.
            foreach (var viewType in typeof(MapsToWsdl<>).Assembly.GetTypes())
            {
                // Keeps closed MapsToWsdl<T> interfaces only; T is the WSDL type the view class
                // loads.
                var implementedConversions = viewType.GetInterfaces()
                                                   .Where(iface => iface.IsGenericType && !iface.IsGenericTypeDefinition &&
                                                                   iface.GetGenericTypeDefinition() == typeof(MapsToWsdl<>))
                                                   .ToList();
                // Most views implement just one, but a few implement two MapsToWsdl interfaces filling the same TView
                // So take the first always (we don't know which will be first), and sort by inheritance (any derived type must be checked before a base type)
                if (implementedConversions.Count > 0)
                {
                    // Example: for a view implementing MapsToWsdl<A> and MapsToWsdl<B> where B
                    // derives from A, B sorts first and becomes the key.
                    implementedConversions.Sort((type1, type2) => type1.GenericTypeArguments[0].IsSubclassOf(type2.GenericTypeArguments[0]) ? -1 : 1);
                    // Each view class adds one key, and Dictionary.Add throws ArgumentException if
                    // two view classes register the same WSDL type.
                    map.Add(implementedConversions[0].GenericTypeArguments[0], viewType);
                }
            }
            return map;
        }

        /// <summary>
        /// Unlike the list version, this always builds TOut itself without the type map, so a
        /// derived WSDL object is loaded into the TOut view. A null object gives null.
        /// </summary>
        public static TOut ConvertOutputForDataObject<TIn, TOut>(TIn wsdlObject, SrmClient client) where TIn : class where TOut : class, SrmObject, MapsToWsdl<TIn>, new()
        {
            TOut vieObjectType;
            if (wsdlObject == null)
            {
                vieObjectType = default(TOut);
            }
            else
            {
                vieObjectType = new TOut();
                vieObjectType.LoadFromWsdl(wsdlObject, client);
            }
            return vieObjectType;
        }
    }
}
