/// <summary>
/// Holds compile-time constants for build and version identifiers and product display names, usable
/// only inside this assembly.
/// </summary>
internal class ProductInfo
{
   public const string BuildNumber = "3191741";
   public const string ProductBuildNumber = "119";
   public const string ProductVersionNumber = "6.0.0";
   /// <summary>
   /// Written as a literal matching ProductVersionNumber, a dot, then ProductBuildNumber, so it
   /// must be edited whenever either changes.
   /// </summary>
   public const string VersionNumber = "6.0.0.119";
   public const string PowerCLIProductName = "vSphere PowerCLI";
   public const string VClientProductName = "vSphere Client";
   public const string VSphereProductName = "vSphere";
}
