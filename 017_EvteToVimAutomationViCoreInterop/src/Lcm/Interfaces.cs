/*
 * Interop faces for lifecycle objects: add-ons, base images, components, packages and software
 * specifications join object interop with their public types, while the cluster compliance,
 * cluster health and image faces stand alone with no members.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Lcm
{
   public interface AddOnInterop : V1.VIObjectInterop, Types.V1.Lcm.AddOn
   {
   }

   public interface BaseImageInterop : V1.VIObjectInterop, Types.V1.Lcm.BaseImage
   {
   }

   public interface ComponentInterop : V1.VIObjectInterop, Types.V1.Lcm.Component
   {
   }

   public interface PackageInterop : V1.VIObjectInterop, Types.V1.Lcm.Package
   {
   }

   public interface ClusterComplianceInterop
   {
   }

   public interface ClusterHealthInterop
   {
   }

   public interface LcmImageInterop
   {
   }

   public interface LcmSoftwareSpecificationInterop : V1.VIObjectInterop, Types.V1.Lcm.LcmSoftwareSpecification
   {
   }
}
