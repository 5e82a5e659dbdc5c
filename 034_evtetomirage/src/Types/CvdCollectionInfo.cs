/*
 * Copies a server CollectionDetails into a read-only CvdCollectionInfo, formatting its Id through
 * IdParser with the collection tag and taking Name and Description as given.
 */
using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
   public class CvdCollectionInfo
   {
      public CvdCollectionInfo(CollectionDetails collection)
      {
         Id = IdParser.GetIdString(collection.Id, ConstantStrings.Collection);
         Name = collection.Name;
         Description = collection.Description;
      }

      public string Id { get; private set; }
      public string Name { get; private set; }
      public string Description { get; private set; }
   }
}
