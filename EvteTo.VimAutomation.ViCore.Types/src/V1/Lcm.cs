/*
 * AddOn, BaseImage, Component and Package extend VIObject. LcmSoftwareSpecification, also a
 * VIObject, bundles an Image, a VendorAddOn, and arrays of components, removed components and
 * alternative images.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Lcm
{
   public interface AddOn : VIObject
   {
   }

   public interface BaseImage : VIObject
   {
   }

   public interface Component : VIObject
   {
   }

   public interface Package : VIObject
   {
   }

   public interface LcmAlternativeImage
   {
   }

   public interface LcmDesiredState
   {
   }

   public enum LcmImageCategory
   {
   }

   public enum LcmImageType
   {
   }

   public interface LcmOfflineDepot
   {
   }

   public interface LcmSoftwareSpecification : VIObject
   {
      BaseImage Image { get; }

      AddOn VendorAddOn { get; }

      Component[] Components { get; }

      Component[] RemovedComponents { get; }

      LcmAlternativeImage[] AlternativeImages { get; }
   }
}
