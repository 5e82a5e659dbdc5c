namespace EvteTo.Mirage.Commands.Resources
{
   using System.Globalization;
   using System.Resources;

   /// <summary>
   ///   A strongly-typed resource class, for looking up localized strings, etc.
   /// </summary>
   internal class Strings
   {
      private static ResourceManager resourceMan;

      internal static ResourceManager ResourceManager
      {
         get { return resourceMan ?? (resourceMan = new ResourceManager("EvteTo.Mirage.Commands.Resources.Strings", typeof(Strings).Assembly)); }
      }

      internal static CultureInfo Culture { get; set; }

      /// <summary>
      ///   Looks up a localized string similar to {0} cannot be null..
      /// </summary>
      internal static string Position0_Is_Null { get { return ResourceManager.GetString("Position0_Is_Null", Culture); } }

      /// <summary>
      ///   Looks up a localized string similar to {0} cannot be empty..
      /// </summary>
      internal static string Position0_Is_Empty { get { return ResourceManager.GetString("Position0_Is_Empty", Culture); } }

      /// <summary>
      ///   Looks up a localized string similar to The format of the server is incorrect..
      /// </summary>
      internal static string The_Format_Of_The_Server_Is_Incorrect { get { return ResourceManager.GetString("The_Format_Of_The_Server_Is_Incorrect", Culture); } }

      /// <summary>
      ///   Looks up a localized string similar to Username/Password and Credential are mutually exclusive..
      /// </summary>
      internal static string Username_Password_And_Credential_Are_Mutual_Exclusive { get { return ResourceManager.GetString("Username_Password_And_Credential_Are_Mutual_Exclusive", Culture); } }

      /// <summary>
      ///   Looks up a localized string similar to Either Username/Password or Credential should be indicated..
      /// </summary>
      internal static string Either_Username_Password_Or_Crednetial_Should_Be_Indicated { get { return ResourceManager.GetString("Either_Username_Password_Or_Crednetial_Should_Be_Indicated", Culture); } }

      /// <summary>
      ///   Looks up a localized string similar to Apply the assignment of layer {0} to CVD {1}..
      /// </summary>
      internal static string ShouldProcessAssignment { get { return ResourceManager.GetString("ShouldProcessAssignment", Culture); } }
   }
}
