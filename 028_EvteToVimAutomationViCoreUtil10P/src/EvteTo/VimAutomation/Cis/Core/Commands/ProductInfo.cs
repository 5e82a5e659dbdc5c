/*
 * Product names, version and build numbers are kept as compile-time string constants, along with
 * one display format string.
 */
namespace EvteTo.VimAutomation.Cis.Core.Commands
{
   internal class ProductInfo
   {
      public const string BuildNumber = "3709081";
      public const string ProductBuildNumber = "2275";
      public const string ProductVersionNumber = "6.3.0";
      public const string VersionNumber = "6.3.0.52275";
      public const string PowerCLIProductName = "vSphere PowerCLI";
      /// <summary>
      /// Takes four format arguments; string.Format throws FormatException if given fewer.
      /// </summary>
      public const string PowerCLIFriendlyVersion = "EvteTo vSphere PowerCLI {0}.{1} Release {2} build {3}";
      public const string VClientProductName = "vSphere Client";
      public const string VSphereProductName = "vSphere";
   }
}
