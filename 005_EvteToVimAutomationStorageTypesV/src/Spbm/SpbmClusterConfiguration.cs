namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
   /// <summary>
   /// Information related to SPBM for cluster.
   /// </summary>
   public interface SpbmClusterConfiguration : EvteTo.VimAutomation.Storage.Types.V1.Spbm.SpbmEntityConfiguration
   {
      // Properties

      /// <summary>
      /// Has the cluster been enabled for SPBM.
      /// </summary>
      System.Boolean SpbmEnabled { get; }
   }
}
