using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   /// <summary>
   /// Base implementation for VIObjects
   /// </summary>
   public abstract class VIObjectImpl : VIObjectCoreImpl, VIObject
   {
      /// <summary>
      /// Name of the object.
      /// </summary>
      protected string _name;

      /// <summary>
      /// Initializes a new instance of the VIObjectImpl class
      /// </summary>
      /// <param name="id">Identifier of the object</param>
      /// <param name="name">Name of the object</param>
      /// <param name="distinguishedNameKey">
      /// The resource key of the object's distinguished name
      /// </param>
      /// <param name="baseUid">
      /// Base identifier of the VIServer that created the object
      /// </param>
      protected VIObjectImpl(string id, string name, string distinguishedNameKey, string baseUid) :
         base(id, distinguishedNameKey, baseUid)
      {
         // Kept in a protected field so subclasses can change the name later; Name and ToString
         // reflect it.
         _name = name;
      }

      /// <summary>
      /// Returns a string that represents the current object.
      /// </summary>
      /// <returns>
      /// A string that represents the current object.
      /// </returns>
      public override string ToString()
      {
         // Returns null when the name is null.
         return Name;
      }


      #region NamedObject Implementation
      /// <inheritdoc/>
      public virtual string Name
      {
         // ToString goes through this property, so an override also changes ToString.
         get { return _name; }
      }
      #endregion
   }
}
