using System.Reflection;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   /// <summary>
   ///    Holds information about the product version.
   /// </summary>
   public static class ProductInfo
   {
      /// <summary>
      /// Fills the shared instance from this assembly's version before any property is read, so
      /// _ProductInfo is never null.
      /// </summary>
      static ProductInfo()
      {
         InitializeDefaultProductInfo();
      }

      /// <summary>
      ///    Major version of the PowerCLI product
      /// </summary>
      public static int MajorVersion
      {
         get { return _ProductInfo.MajorVersion; }
      }

      /// <summary>
      ///    Minor version of the PowerCLI product
      /// </summary>
      public static int MinorVersion
      {
         get { return _ProductInfo.MinorVersion; }
      }

      /// <summary>
      ///    Revision of the PowerCLI product
      /// </summary>
      public static int Revision
      {
         get { return _ProductInfo.Revision; }
      }

      /// <summary>
      /// Fourth part of the version string.
      /// </summary>
      public static int BuildNumber
      {
         get { return _ProductInfo.BuildNumber; }
      }

      /// <summary>
      ///    Version string of the PowerCLI product
      /// </summary>
      public static string VersionString
      {
          get { return _ProductInfo.ToVersionString(); }
      }

      public static string PowerCLIProductName
      {
         get { return _ProductInfo.ProductName; }
      }

      /// <summary>
      ///    A friendly version of the PowerCLI product i.e. should be presented in the UI 
      /// </summary>
      public static string PowerCLIFriendlyVersion
      {
          get { return _ProductInfo.ToString(); }
      }

      /// <summary>
      /// One shared instance that all static properties read.
      /// </summary>
      private static PowerCLIProductInfo _ProductInfo;

      /// <summary>
      /// Updates the information for the PowerCLI product
      /// </summary>
      public static void UpdateProductInfo(string productName, int major, int minor, int revision, int build)
      {
         _ProductInfo.ProductName = productName;
         _ProductInfo.MajorVersion = major;
         _ProductInfo.MinorVersion = minor;
         _ProductInfo.Revision = revision;
         _ProductInfo.BuildNumber = build;
      }

      private static void InitializeDefaultProductInfo()
      {
         var version = Assembly.GetExecutingAssembly().GetName().Version;
         _ProductInfo = new PowerCLIProductInfo
         {
            ProductName = "EvteTo.VimAutomation.Sdk",
            MajorVersion = version.Major,
            MinorVersion = version.Minor,
            Revision = version.Build,
            BuildNumber = version.Revision
         };
      }
   }

   public class PowerCLIProductInfo
   {
      /// <summary>
      ///    Major version of the PowerCLI product
      /// </summary>
      public int MajorVersion { get; set; }

      /// <summary>
      ///    Minor version of the PowerCLI product
      /// </summary>
      public int MinorVersion { get; set; }

      /// <summary>
      ///    Revision of the PowerCLI product
      /// </summary>
      public int Revision { get; set; }

      public int BuildNumber { get; set; }

      public string ProductName { get; set; }

      /// <summary>
      ///    Version string of the PowerCLI product
      /// </summary>
      public string ToVersionString()
      {
         // For example, 1.2.3.4.
         return string.Format("{0}.{1}.{2}.{3}", MajorVersion, MinorVersion, Revision, BuildNumber);
      }

      public override string ToString()
      {
         // For example, "EvteTo.VimAutomation.Sdk 1.2.3 build 4".
         return string.Format("{0} {1}.{2}.{3} build {4}", ProductName, MajorVersion, MinorVersion, Revision, BuildNumber);
      }
   }
}
