/// <summary>Product information class</summary>
class ProductInfo
{
   public const string BuildNumber = "3205541";
   public const string ProductBuildNumber = "2055";
   public const string ProductVersionNumber = "6.0.0";
   public const string VersionNumber = "6.0.0.52055";	
   public const string PowerCLIProductName = "vSphere PowerCLI";
   /// <summary>
   /// Composite format string taking four arguments in order: {0} and {1} are joined by a dot, then
   /// {2} follows "Release" and {3} follows "build".
   /// </summary>
   public const string PowerCLIFriendlyVersion = "EvteTo vSphere PowerCLI {0}.{1} Release {2} build {3}";
   public const string VClientProductName = "vSphere Client";   
   public const string VSphereProductName = "vSphere";
}
