/*
 * Picks the Lookup Service API version for a vSphere API version string: 2.0 when the vSphere
 * major number is below 7, otherwise 4.0, with minor 0 in both cases.
 */
using System;
using System.Linq;

namespace EvteTo.Binding.Ls2
{
   public static class LookupServiceApiVersionHelper
   {
      public const int LOOKUPSERVICE_API_VERSION_MINOR = 0;

      public const int OLD_LOOKUPSERVICE_API_VERSION_MAJOR = 2;
      public const int NEW_LOOKUPSERVICE_API_VERSION_MAJOR = 4;

      public static Version GetLookupServiceApiVersion(string vSphereApiVersion)
      {
         var lookupServiceApiVersion = new Version(NEW_LOOKUPSERVICE_API_VERSION_MAJOR, LOOKUPSERVICE_API_VERSION_MINOR);
         var vSphereApiVersionMajor = (vSphereApiVersion?.Split('.').ToArray()[0]) ?? "";
         // For example "6.7" gives major "6" and so 2.0; "7.0.3" gives 4.0, and null, "" or an
         // unparsable major such as "abc" keep the 4.0 default.
         if (Int32.TryParse(vSphereApiVersionMajor, out var vSphereApiVersionMajorInt)
             && vSphereApiVersionMajorInt < 7)
            lookupServiceApiVersion =
               new Version(OLD_LOOKUPSERVICE_API_VERSION_MAJOR, LOOKUPSERVICE_API_VERSION_MINOR);

         return lookupServiceApiVersion;
      }
   }
}
