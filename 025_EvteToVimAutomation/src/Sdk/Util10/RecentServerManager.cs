/*
 * Keeps a per-user XML file of servers, each with a hit count per calendar month, and a ranked
 * list of at most ten of them marked by a Position attribute. RegisterRecentServerHit loads the
 * file, creating it if absent. It clears the current month's slot when the month has changed and
 * increments the hit server's count. It then swaps unranked servers into the ranked list when
 * their rating beats the lowest ranked one, and writes everything back. GetRecentServerList
 * returns only the ranked names in Position order. Both public methods set the shared _currentTime
 * first, because the rating and file-initialisation helpers read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public static class RecentServerManager
   {
      private const string CurrentMonthElementName = "CurrentMonth";
      /// <summary>
      /// Caps how many entries receive a Position; once ten exist, new servers start unranked and
      /// can only enter by displacing a lower-rated one.
      /// </summary>
      private const int MaxDisplayableEntriesCount = 10;
      private const string NameAttributeName = "Name";
      private const string PositionAttributeName = "Position";
      private const string ServerElementName = "Server";
      private const string ServerEntryXPath = "/ServerList/Server";
      private const string ServerListElementName = "ServerList";
      private const string ServersFileName = "RecentServerList.xml";

      /// <summary>
      /// These names serve three purposes: per-month attribute names in the XML, keys of
      /// MonthlyUsages, and the text of the CurrentMonth element. They are indexed by
      /// DateTime.Month - 1.
      /// </summary>
      private static readonly string[] MonthNames = new[]
      {
         "January",
         "February",
         "March",
         "April",
         "May",
         "June",
         "July",
         "August",
         "September",
         "October",
         "November",
         "December"
      };

      /// <summary>
      /// Computed once when the type is initialised; group-specific files live in the same
      /// directory with a prefixed name.
      /// </summary>
      private static readonly string ServersFilePath =
         Path.Combine(
            CoreServiceFactory.CoreService.Environment.Folder.Get(SpecialFolder.UserSettings),
            "EvteTo",
            "PowerCLI",
            ServersFileName
         );

      /// <summary>
      /// Shared by CalculateEntryRating and InitializeXmlFile, so it must be set before either
      /// runs.
      /// </summary>
      private static DateTime _currentTime;

      private static string CleanFileName(string fileName)
      {
         // Removes every character that is invalid in a file name, one character at a time.
         return Path.GetInvalidFileNameChars()
            .Aggregate(fileName, (current, c) => current.Replace(c.ToString(), String.Empty));
      }

      private static string GetServersFilePath(string serversGroupName = null)
      {
         var filePath = ServersFilePath;

         // When a group name is given, it is prefixed to the default file name, e.g. group "Lab"
         // gives "LabRecentServerList.xml" in the same folder.
         if (!CommonUtil.IsEmpty(serversGroupName))
         {
            var fileDirPath = Path.GetDirectoryName(ServersFilePath);
            var fileName = Path.GetFileName(ServersFilePath);
            fileName = CleanFileName(serversGroupName + fileName);
            filePath = Path.Combine(fileDirPath, fileName);
         }

         return filePath;
      }

      /// <summary>
      /// Returns null, not an empty array, when the file does not exist.
      /// </summary>
      public static string[] GetRecentServerList(string serversGroupName = null)
      {
         _currentTime = DateTime.Now;
         string[] recentServerList = null;

         if (File.Exists(GetServersFilePath(serversGroupName)))
         {
            try
            {
               var serverEntries = new List<ServerEntry>();

               var xmlDocument = new XmlDocument();
               using (var xmlReader = new XmlTextReader(GetServersFilePath(serversGroupName)))
               {
                  // A file containing a DTD fails to load with XmlException and is reported below
                  // as corrupt.
                  xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                  xmlDocument.Load(xmlReader);
               }

               var serverNodes = xmlDocument.SelectNodes(ServerEntryXPath);
               if (serverNodes != null)
               {
                  foreach (XmlNode serverNode in serverNodes)
                  {
                     // Entries without a Position are outside the ranked list and are not
                     // returned.
                     if (serverNode.Attributes[PositionAttributeName] != null)
                     {
                        var positionedServerEntry = new ServerEntry();
                        positionedServerEntry.Name = serverNode.Attributes[NameAttributeName].Value;
                        positionedServerEntry.Position = int.Parse(serverNode.Attributes[PositionAttributeName].Value);
                        serverEntries.Add(positionedServerEntry);
                     }
                  }
               }

               // Sorts ascending by Position; every entry here has one, because unranked nodes
               // were skipped.
               serverEntries.Sort((entry1, entry2) =>
               {
                  if (entry1.Position < entry2.Position)
                  {
                     return -1;
                  }
                  else if (entry1.Position > entry2.Position)
                  {
                     return 1;
                  }
                  else
                  {
                     return 0;
                  }
               });

               // E.g. nodes stored as A(3), B(1), C(2) yield ["B", "C", "A"].
               recentServerList = serverEntries.ConvertAll(entry => entry.Name).ToArray();
            }
            catch (XmlException)
            {
               throw new ApplicationException("Recent servers file is corrupt: " + GetServersFilePath(serversGroupName));
            }
         }

         return recentServerList;
      }

      public static void RegisterRecentServerHit(string server, string serversGroupName = null)
      {
         _currentTime = DateTime.Now;
         var currMonthIndex = _currentTime.Month - 1;

         try
         {
            if (!File.Exists(GetServersFilePath(serversGroupName)))
            {
               // The new file's CurrentMonth comes from _currentTime set just above, so the month
               // check below matches on a fresh file.
               InitializeXmlFile(serversGroupName);
            }

            var xmlDocument = new XmlDocument();
            using (var xmlReader = new XmlTextReader(GetServersFilePath(serversGroupName)))
            {
               xmlReader.DtdProcessing = DtdProcessing.Prohibit;
               xmlDocument.Load(xmlReader);
            }

            var serverEntries = ReadServerEntries(xmlDocument);

            var currentMonthRecord = xmlDocument.SelectSingleNode("/ServerList/CurrentMonth");
            // A different stored month means the current month's slot still holds counts from the
            // same month of an earlier year. That slot is zeroed and all ratings are recomputed;
            // e.g. a file last written in March and opened in April resets each "April" count to
            // 0.
            if (currentMonthRecord.InnerText != MonthNames[currMonthIndex])
            {
               // shift to current month & recalc
               currentMonthRecord.InnerText = MonthNames[currMonthIndex];
               foreach (var entry in serverEntries)
               {
                  entry.MonthlyUsages[MonthNames[currMonthIndex]] = 0;
                  entry.Rating = CalculateEntryRating(entry);
               }
            }

            // Matching ignores case, so "Host1" and "host1" count as one server, keeping the
            // spelling of the first registration.
            var serverEntry = serverEntries.Find((entry) => entry.Name.ToLowerInvariant() == server.ToLowerInvariant());
            if (serverEntry == null)
            {
               serverEntry = new ServerEntry();
               serverEntry.Name = server;
               serverEntry.MonthlyUsages = new Dictionary<string, int>();
               foreach (var month in MonthNames)
               {
                  serverEntry.MonthlyUsages[month] = 0;
               }
               serverEntry.MonthlyUsages[MonthNames[currMonthIndex]]++;

               // A new entry is ranked directly only while fewer than ten entries exist; with four
               // entries it gets Position 5.
               if (serverEntries.Count < MaxDisplayableEntriesCount)
               {
                  serverEntry.Position = serverEntries.Count + 1;
               }

               serverEntries.Add(serverEntry);
            }
            else
            {
               serverEntry.MonthlyUsages[MonthNames[currMonthIndex]]++;
            }

            // Ratings were computed on load, but this entry's count just changed.
            serverEntry.Rating = CalculateEntryRating(serverEntry);

            // Promotion pass: each unranked entry is compared with the lowest-rated ranked entry
            // and takes over its Position if it is strictly higher rated.
            foreach (var entry in serverEntries)
            {
               if (entry.Position == null) // if entry is not part of top 10 check if it can replace another that is
               {
                  ServerEntry candidateForReplacement = null;
                  // Starts at the maximum so the first ranked entry always becomes the candidate;
                  // with strict "<", the earliest of equally low entries is chosen.
                  var lowestRating = Int32.MaxValue;
                  foreach (var candidateEntry in serverEntries)
                  {
                     if (candidateEntry.Position != null) // if candidate entry is part of top 10 check if lower rated
                     {
                        if (candidateEntry.Rating < lowestRating)
                        {
                           candidateForReplacement = candidateEntry;
                           lowestRating = candidateEntry.Rating.Value;
                        }
                     }
                  }
                  if (candidateForReplacement != null) // if candidate entry was found check if entry can replace
                  {
                     // Strict comparison means a tie keeps the current holder of the Position.
                     if (entry.Rating > candidateForReplacement.Rating)
                     {
                        entry.Position = candidateForReplacement.Position;
                        candidateForReplacement.Position = null;
                     }
                  }
               }
            }

            SaveServerEntries(xmlDocument, serverEntries, serversGroupName);
         }
         catch (XmlException)
         {
            throw new ApplicationException("Recent servers file is corrupt: " + GetServersFilePath(serversGroupName));
         }
      }

      /// <summary>
      /// Rebuilds the file from the in-memory list. All Server nodes are removed and recreated,
      /// while the root and CurrentMonth element are kept. Each node gets Name, all twelve month
      /// counts, and Position only when set.
      /// </summary>
      private static void SaveServerEntries(XmlDocument xmlDocument, List<ServerEntry> serverEntries, string serversGroupName = null)
      {
         var serverListRoot = xmlDocument.SelectSingleNode("/ServerList");

         var serverNodes = xmlDocument.SelectNodes(ServerEntryXPath);
         if (serverNodes != null) // delete entries
         {
            foreach (XmlNode xmlNode in serverNodes)
            {
               serverListRoot.RemoveChild(xmlNode);
            }
         }

         foreach (var entry in serverEntries) // create entries
         {
            var serverElem = xmlDocument.CreateElement(ServerElementName);

            var nameAttr = xmlDocument.CreateAttribute(NameAttributeName);
            nameAttr.Value = entry.Name;
            serverElem.Attributes.Append(nameAttr);

            foreach (var month in MonthNames)
            {
               var usageAttr = xmlDocument.CreateAttribute(month);
               usageAttr.Value = entry.MonthlyUsages[month].ToString();
               serverElem.Attributes.Append(usageAttr);
            }

            if (entry.Position != null)
            {
               var posAttr = xmlDocument.CreateAttribute(PositionAttributeName);
               posAttr.Value = entry.Position.Value.ToString();
               serverElem.Attributes.Append(posAttr);
            }

            serverListRoot.AppendChild(serverElem);
         }

         // Writes straight to the target path for the given group.
         xmlDocument.Save(GetServersFilePath(serversGroupName));
      }

      /// <summary>
      /// Parses every Server node into an entry. Name and all twelve month attributes are read
      /// unconditionally, and a missing or non-numeric month count throws. Position is kept only if
      /// it parses as an integer. Rating is computed from _currentTime.
      /// </summary>
      private static List<ServerEntry> ReadServerEntries(XmlDocument xmlDocument)
      {
         var serverEntries = new List<ServerEntry>();

         var serverNodes = xmlDocument.SelectNodes(ServerEntryXPath);
         if (serverNodes != null)
         {
            foreach (XmlNode xmlNode in serverNodes)
            {
               var entry = new ServerEntry();
               entry.Name = xmlNode.Attributes[NameAttributeName].Value;

               entry.MonthlyUsages = new Dictionary<string, int>(12);
               foreach (var month in MonthNames)
               {
                  entry.MonthlyUsages[month] = int.Parse(xmlNode.Attributes[month].Value);
               }

               int position;
               if (xmlNode.Attributes[PositionAttributeName] != null && int.TryParse(xmlNode.Attributes[PositionAttributeName].Value, out position))
               {
                  entry.Position = position;
               }

               var rating = CalculateEntryRating(entry);
               entry.Rating = rating;

               serverEntries.Add(entry);
            }
         }

         return serverEntries;
      }

      /// <summary>
      /// Weights the current month by 12, the previous by 11, and so on down to 1 for eleven months
      /// back, wrapping from January to December. In March, 3 hits this month score 36, while 3
      /// hits in February score 33.
      /// </summary>
      private static int CalculateEntryRating(ServerEntry serverEntry)
      {
         var currentRating = 0;
         var currMonthIndex = _currentTime.Month - 1;
         for (var idx = 12; idx >= 1; idx--)
         {
            currentRating += serverEntry.MonthlyUsages[MonthNames[currMonthIndex]]*idx;
            currMonthIndex--;
            if (currMonthIndex == -1)
            {
               currMonthIndex = 11;
            }
         }

         return currentRating;
      }

      /// <summary>
      /// Creates a file holding only the ServerList root and a CurrentMonth element, creating the
      /// directory first if it is missing.
      /// </summary>
      private static void InitializeXmlFile(string serversGroupName = null)
      {
         var xmlDocument = new XmlDocument();
         var serverListElement = xmlDocument.CreateElement(ServerListElementName);
         xmlDocument.AppendChild(serverListElement);
         var currMonthElement = xmlDocument.CreateElement(CurrentMonthElementName);
         currMonthElement.InnerText = MonthNames[_currentTime.Month - 1];
         serverListElement.AppendChild(currMonthElement);
         var fileDir = new DirectoryInfo(Path.GetDirectoryName(GetServersFilePath(serversGroupName)));
         if (!fileDir.Exists)
         {
            fileDir.Create();
         }

         xmlDocument.Save(GetServersFilePath(serversGroupName));
      }

      /// <summary>
      /// Position null means the entry is unranked. Rating is derived on each run and never written
      /// to the file.
      /// </summary>
      private class ServerEntry
      {
         private Dictionary<string, int> _monthlyUsages;
         private string _name;
         private int? _position;
         private int? _rating;

         public string Name
         {
            get { return _name; }
            set { _name = value; }
         }

         public Dictionary<string, int> MonthlyUsages
         {
            get { return _monthlyUsages; }
            set { _monthlyUsages = value; }
         }

         public int? Position
         {
            get { return _position; }
            set { _position = value; }
         }

         public int? Rating
         {
            get { return _rating; }
            set { _rating = value; }
         }
      }
   }
}
