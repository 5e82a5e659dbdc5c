using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Types.V1;
using EvteTo.VimAutomation.Cis.Core.Util10Ps;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Cis.Core.Impl.V1
{
   /// <summary>
   /// Default implementation of the CoreService Object Interface Provider
   /// </summary>
   public class CisObjectInteropCoreServiceProvider : CisObjectInteropCoreServiceProviderBase
   {
      /// <summary>
      /// Get the UID based object interface for existing object
      /// </summary>
      /// <param name="connectionIdList">List of client connection IDs</param>
      /// <param name="objectNameList">List of Hybrid Cloud object UIDs</param>
      /// <param name="objectInterfaceTypeList">List of object interface types to find</param>
      /// <param name="contextList">List of contextual data for getting the UIDs</param>
      /// <returns>List of found UID object interfaces</returns>
      public override List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<Object> contextList)
      {
         // Passing a null relation name means the caller gave no Parent or Uid relation for the
         // context.
         return GetObn(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, null);
      }

      /// <summary>
      /// Get the UID based object interface for existing object
      /// </summary>
      /// <param name="connectionIdList">List of client connection IDs</param>
      /// <param name="objectNameList">List of Hybrid Cloud object UIDs</param>
      /// <param name="objectInterfaceTypeList">List of object interface types to find</param>
      /// <param name="contextList">List of contextual data for getting the UIDs</param>
      /// <param name='contextRelationName'>Source of the context relation: Parent or Uid</param>
      /// <returns>List of found UID object interfaces</returns>
      public override List<NamedObjectInterop> GetObn(IList<string> connectionIdList, IList<string> objectNameList, IList<Type> objectInterfaceTypeList, IList<Object> contextList, string contextRelationName)
      {
         // Restricts the lookup to CisServer objects, so other object types are never returned
         // from here.
         return base.GetObn<CisServer>(connectionIdList, objectNameList, objectInterfaceTypeList, contextList, contextRelationName);
      }
   }
}
