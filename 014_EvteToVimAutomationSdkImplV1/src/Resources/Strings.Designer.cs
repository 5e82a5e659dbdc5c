namespace EvteTo.VimAutomation.Sdk.Impl.Resources {
    /// <summary>
    ///   Looks up the localized strings of this assembly.
    /// </summary>
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                return resourceMan ??= new global::System.Resources.ResourceManager("EvteTo.VimAutomation.Sdk.Impl.Resources.Strings", typeof(Strings).Assembly);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The object identifier is not in the distinguished name format..
        /// </summary>
        internal static string Sdk_CoreServiceImpl_GetProviderForUid_InvalidUidFormat {
            get { return ResourceManager.GetString("Sdk_CoreServiceImpl_GetProviderForUid_InvalidUidFormat"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than one object provider supports the object identifier; the first one is used..
        /// </summary>
        internal static string Sdk_CoreServiceImpl_GetProviderForUid_MultipleProvidersFound {
            get { return ResourceManager.GetString("Sdk_CoreServiceImpl_GetProviderForUid_MultipleProvidersFound"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No object provider supports the object identifier..
        /// </summary>
        internal static string Sdk_CoreServiceImpl_GetProviderForUid_NoProviderFound {
            get { return ResourceManager.GetString("Sdk_CoreServiceImpl_GetProviderForUid_NoProviderFound"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to You are not connected to the server '{0}'..
        /// </summary>
        internal static string Sdk_InvalidConnectionId {
            get { return ResourceManager.GetString("Sdk_InvalidConnectionId"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The task '{0}' cannot be cancelled..
        /// </summary>
        internal static string Sdk_Task_ClientSideTaskCoreServiceProvider_CancelTask_NotCancellable {
            get { return ResourceManager.GetString("Sdk_Task_ClientSideTaskCoreServiceProvider_CancelTask_NotCancellable"); }
        }
    }
}
