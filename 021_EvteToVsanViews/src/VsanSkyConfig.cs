using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///VSAN Sky configuration.
   ///</summary>
   public class VsanSkyConfig : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Flag to specify if the service is enabled.
      ///</summary>
      public bool Enabled { get; set; }
      /// <summary>
      /// Object store connection settings for the service. Like any reference property, each stays
      /// null until assigned.
      /// </summary>
      public string ObjectStoreUrl { get; set; }
      public string BucketName { get; set; }
      public string ObjectStoreAccessKey { get; set; }
      public string ObjectStoreSecretKey { get; set; }
   }
}
