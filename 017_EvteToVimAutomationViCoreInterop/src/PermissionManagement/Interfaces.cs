/*
 * Interop faces for permissions, roles, privileges and accounts. Permissions join only the core
 * object face, not named object interop; a privilege group is a kind of privilege; the privilege
 * check face stands alone.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.PermissionManagement
{
   public interface PermissionInterop : V1.VIObjectCoreInterop, Types.V1.PermissionManagement.Permission
   {
   }

   public interface RoleInterop : V1.VIObjectInterop, Types.V1.PermissionManagement.Role
   {
   }

   public interface PrivilegeInterop : V1.VIObjectInterop, Types.V1.PermissionManagement.Privilege
   {
   }

   public interface PrivilegeGroupInterop : PrivilegeInterop, Types.V1.PermissionManagement.PrivilegeGroup
   {
   }

   public interface PrivilegeCheckInterop
   {
   }

   public interface VIAccountInterop : V1.VIObjectInterop
   {
   }
}
