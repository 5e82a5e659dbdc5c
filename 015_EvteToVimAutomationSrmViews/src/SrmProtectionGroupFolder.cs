/*
 * Wraps an SRM protection group folder and exposes the calls that navigate it: looking up a group
 * by name, listing child folders and listing child groups. Each method first passes its reflection
 * info and the client's ApiVersion to MethodCallValidations. It then sends one request with _this
 * set to the folder's reference and converts the returned references into SrmProtectionGroup or
 * SrmProtectionGroupFolder views. Failures leave through Client.ProcessException. Together with
 * SrmProtectionGroup.GetParentFolder, this lets code walk the folder tree in both directions.
 */
using System.Reflection;
using EvteTo.VimAutomation.Srm.Views.Utils;
using EvteTo.Vim;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views {
   /// <summary>
   /// Derives from SrmFolder. Both constructors hand the reference and client to that base
   /// unchanged.
   /// </summary>
   public class SrmProtectionGroupFolder : SrmFolder {

      public SrmProtectionGroupFolder() {
      }

      public SrmProtectionGroupFolder(ManagedObjectReference managedObjectReference, SrmClient client
      ) : base(managedObjectReference, client) {
      }

      /// <summary>
      /// Requires v. 3.0
      /// </summary>
      [SupportedSinceApiVersion("3.0")]
      public SrmProtectionGroup GetProtectionGroup(System.String name) {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.GetProtectionGroupRequest requestWrapper = new WsdlTypes.GetProtectionGroupRequest();
            requestWrapper.GetProtectionGroup = new WsdlTypes.GetProtectionGroupRequestType();
            requestWrapper.GetProtectionGroup._this = this.This;
            // The name is sent as given. What comes back for a name with no match depends on the
            // server reply and on how ConvertOutputForManagedObject treats it.
            requestWrapper.GetProtectionGroup.name = name;
            var response = Client.SrmService.GetProtectionGroup(requestWrapper);

            WsdlTypes.ManagedObjectReference result = response.GetProtectionGroupResponse.returnval;
            return InvokeServer.ConvertOutputForManagedObject<SrmProtectionGroup>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetProtectionGroup");
         }
      }

      /// <summary>
      /// Requires v. 3.0
      /// </summary>
      [SupportedSinceApiVersion("3.0")]
      public System.Collections.Generic.List<SrmProtectionGroupFolder> ListChildProtectionGroupFolders() {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.ListChildProtectionGroupFoldersRequest requestWrapper = new WsdlTypes.ListChildProtectionGroupFoldersRequest();
            requestWrapper.ListChildProtectionGroupFolders = new WsdlTypes.ListChildProtectionGroupFoldersRequestType();
            requestWrapper.ListChildProtectionGroupFolders._this = this.This;
            WsdlTypes.ListChildProtectionGroupFoldersResponse response = Client.SrmService.ListChildProtectionGroupFolders(requestWrapper);

            WsdlTypes.ManagedObjectReference[] result1 = response.ListChildProtectionGroupFoldersResponse1;
            // Child folders come back as SrmProtectionGroupFolder views, so the same methods can
            // be called on them to descend another level.
            return InvokeServer.ConvertOutputForManagedObjectList<SrmProtectionGroupFolder>(result1, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ListChildProtectionGroupFolders");
         }
      }

      /// <summary>
      /// Requires v. 3.0
      /// </summary>
      [SupportedSinceApiVersion("3.0")]
      public System.Collections.Generic.List<SrmProtectionGroup> ListChildProtectionGroups() {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.ListChildProtectionGroupsRequest requestWrapper = new WsdlTypes.ListChildProtectionGroupsRequest();
            requestWrapper.ListChildProtectionGroups = new WsdlTypes.ListChildProtectionGroupsRequestType();
            requestWrapper.ListChildProtectionGroups._this = this.This;
            WsdlTypes.ListChildProtectionGroupsResponse response = Client.SrmService.ListChildProtectionGroups(requestWrapper);

            WsdlTypes.ManagedObjectReference[] result1 = response.ListChildProtectionGroupsResponse1;
            // Child groups come back as SrmProtectionGroup views built with this folder's Client,
            // ready for that class's calls.
            return InvokeServer.ConvertOutputForManagedObjectList<SrmProtectionGroup>(result1, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ListChildProtectionGroups");
         }
      }

   }
}
