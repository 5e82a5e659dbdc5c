/*
 * Permission extends VIObjectCore rather than VIObject, unlike Role and Privilege; PrivilegeGroup
 * and PrivilegeItem extend Privilege without new members.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.PermissionManagement
{
   public interface Permission : VIObjectCore, V1.ExtensionData
   {
   }

   public interface Role : VIObject, V1.ExtensionData
   {
   }

   public interface Privilege : VIObject, V1.ExtensionData
   {
   }

   public interface PrivilegeGroup : Privilege
   {
   }

   public interface PrivilegeItem : Privilege
   {
   }
}
