/*
 * Keeps certificate exception records for the process in a static in-memory list. AddException
 * checks for the record, takes the lock, and checks again before adding, so concurrent adds of the
 * same record store it once. HasException reads the list without taking the lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace EvteTo.VimAutomation.ViCore.Util10.Certificate
{
   public static class SessionCertificateExceptionStore
   {
      private static object lockObject;
      private static List<string> _records;

      static SessionCertificateExceptionStore()
      {
         lockObject = new object();
         _records = new List<string>();
      }

      public static string AddException(string host, string certificate)
      {
         string newRecord = CertificateExceptionRecord.CreateRecord(host, certificate);
         if (!HasException(newRecord))
         {
            Monitor.Enter(lockObject);
            try
            {
               if (!HasException(newRecord))
               {
                  _records.Add(newRecord);
               }
            }
            finally
            {
               Monitor.Exit(lockObject);
            }
         }
         // Returns the formatted record whether or not it was new, so callers can write the same
         // string to files.
         return newRecord;
      }

      public static bool HasException(string record)
      {
         return _records.Contains(record);
      }
   }
}
