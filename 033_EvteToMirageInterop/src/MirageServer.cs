/*
 * Holds one Mirage connection: the service URI, session and identity details, the version
 * comparison and batch limit, plus the MitServiceClient that carries the calls. IsConnected is
 * true only while a client is set and its channel is Opened. Closing logs out, detaches the client
 * from this object, and then closes the channel, aborting it when closing fails.
 */
namespace EvteTo.Mirage.Interop
{
   using System;
   using System.ServiceModel;
   using System.Threading;
   using EvteTo.VimAutomation.Sdk.Types.V1;
   using EvteTo.Mirage.Types;

   public class MirageServer : VIConnection
   {
      private const string DefaultConfig = "NO_CONF";

      public const int BatchOperationMaximumNolimit = -1;

      public const int MaxIdQueryNum = 200;

      private string configName;

      private int powerCliVersionCompareToServerVersion;

      /// <summary>
      /// Starts at -1, the no-limit value.
      /// </summary>
      private int batchOperationMaximum = BatchOperationMaximumNolimit;

      public Uri ServerUri { get { return ServiceUri;} }

      public Uri ServiceUri { get; set; }

      public string SessionSecret { get; set; }

      public string User{ get { return Name; } }

      public string Name { get; set; }

      public string Id { get; set; }

      public string Uid { get { return Id; } }

      public string ConfigName
      {
         // An unset config name reads as NO_CONF rather than null.
         get { return configName ?? DefaultConfig; }
         set { configName = value; }
      }
      public string Version { get; set; }

      public void SetPowerCliVersionCompareToServerVersion(int value)
      {
         powerCliVersionCompareToServerVersion = value;
      }

      public int GetPowerCliVersionCompareToServerVersion()
      {
         return powerCliVersionCompareToServerVersion;
      }

      public void SetBatchOperationMaximum(int aBatchOperationMaximum)
      {
         batchOperationMaximum = aBatchOperationMaximum;
      }

      public int GetBatchOperationMaximum()
      {
         return batchOperationMaximum;
      }

      public MitServiceClient Client { get; set; }

      private void Close()
      {
         if (Client == null)
         {
            return;
         }

         // A NotAuthenticated fault on logout is ignored, and Sleep(0) only gives the catch a
         // body. Other logout exceptions still pass out after the finally block runs.
         try
         {
            Client.Logout();
         }
         catch (FaultException<evteto.mirage.mit.faults.NotAuthenticated>)
         {
            Thread.Sleep(0);
         }
         finally
         {
            var client = Client;
            // Clearing Client before closing means IsConnected turns false, and a repeated Close
            // returns early, even if closing the channel throws.
            Client = null;
            try
            {
               client.Close();
            }
            catch (CommunicationException)
            {
               client.Abort();
            }
            catch (TimeoutException)
            {
               client.Abort();
            }
            catch (Exception)
            {
               // Unexpected exceptions abort the channel and are rethrown; CloseSafely is the
               // variant that swallows them.
               client.Abort();
               throw;
            }
         }
      }

      public void CloseSafely()
      {
         try
         {
            Close();
         }
         catch
         {
            Thread.Sleep(0);
         }
      }

      public virtual bool IsConnected
      {
         get
         {
            return Client != null ? Client.State == CommunicationState.Opened : false;
         }
      }
   }
}
