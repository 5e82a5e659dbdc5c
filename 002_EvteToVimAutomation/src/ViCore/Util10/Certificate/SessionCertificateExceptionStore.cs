using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   /// <summary>
   /// Process-wide in-memory list of "host,thumbprint" records; nothing here is persisted.
   /// </summary>
   public static class SessionCertificateExceptionStore
   {
      private static object lockObject;
      private static List<string> _records;

      static SessionCertificateExceptionStore()
      {
         lockObject = new object();
         _records = new List<string>();
      }
      
      /// <summary>
      /// Add a new certificate host exception entry to session cache
      /// </summary>
      /// <param name="host">The host to which stands the certificate</param>
      /// <param name="certificate">The certificate exception thumbprint</param>
      /// <returns>Exception record</returns>
      public static string AddException(string host,string certificate)
      {
         var newRecord = CertificateExceptionRecord.CreateRecord(host, certificate);
         if (!HasException(newRecord))
         {
            lock (lockObject)
            {
               // The second check under the lock keeps two callers adding the same record from
               // both inserting it.
               if (!HasException(newRecord))
               {
                  _records.Add(newRecord);
               }
            }
         }
         // Returned whether the record was new or already present.
         return newRecord;
      }

      public static bool HasException(string record)
      {
         return _records.Contains(record);
      }
   }
}
