namespace EvteTo.VimAutomation.Cis.Core.Util10.Resources
{
   /// <summary>
   ///   A strongly-typed resource class, for looking up localized strings, etc.
   /// </summary>
   internal class Resources
   {
      private static global::System.Resources.ResourceManager resourceMan;

      internal static global::System.Resources.ResourceManager ResourceManager
      {
         get
         {
            return resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager(
               "EvteTo.VimAutomation.Cis.Core.Util10.Resources.Resources", typeof(Resources).Assembly));
         }
      }

      /// <summary>
      ///   Looks up a localized string similar to The server returned an error: {0}.
      /// </summary>
      internal static string EvteTo_VimAutomation_Cis_Core_Impl_V1_Service_InvocationHandler_GetCisExceptionMessage_ServerError { get { return ResourceManager.GetString("EvteTo_VimAutomation_Cis_Core_Impl_V1_Service_InvocationHandler_GetCisExceptionMessage_ServerError"); } }

      /// <summary>
      ///   Looks up a localized string similar to Only string keys are supported in a map sent to a REST server..
      /// </summary>
      internal static string EvteTo_VimAutomation_Cis_Core_Util10_Service_InvocationHandlerImpl_ConvertGenericTypeValue_UnsupportedDictionaryKeyType { get { return ResourceManager.GetString("EvteTo_VimAutomation_Cis_Core_Util10_Service_InvocationHandlerImpl_ConvertGenericTypeValue_UnsupportedDictionaryKeyType"); } }

      /// <summary>
      ///   Looks up a localized string similar to The CreateExample method is obsolete. Use the Create method of the parameter's help object instead..
      /// </summary>
      internal static string EvteTo_VimAutomation_Cis_Core_Util10_Service_InvocationHandlerImpl_CreateExample_Obsolete { get { return ResourceManager.GetString("EvteTo_VimAutomation_Cis_Core_Util10_Service_InvocationHandlerImpl_CreateExample_Obsolete"); } }

      /// <summary>
      ///   Looks up a localized string similar to The API metadata could not be loaded..
      /// </summary>
      internal static string EvteTo_VimAutomation_Cis_Core_Util10_Service_WebMetadataSource_MetadataLoadingFailed { get { return ResourceManager.GetString("EvteTo_VimAutomation_Cis_Core_Util10_Service_WebMetadataSource_MetadataLoadingFailed"); } }

      /// <summary>
      ///   Looks up a localized string similar to Cannot create an instance of the generic type '{0}'..
      /// </summary>
      internal static string EvteTo_VimAutomation_Cis_Core_Util10_ServicePSObject_ParameterHelpObject_GenericTypeParameterHelp_CreateInstance_UnsupportedType { get { return ResourceManager.GetString("EvteTo_VimAutomation_Cis_Core_Util10_ServicePSObject_ParameterHelpObject_GenericTypeParameterHelp_CreateInstance_UnsupportedType"); } }
   }
}
