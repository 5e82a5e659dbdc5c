namespace EvteTo.VimAutomation.Cis.Core.Util10.UserInput
{
   /// <summary>
   /// Gives one access to the type names and properties of a user's argument, whatever its kind.
   /// </summary>
   internal interface IUserObjectAdapter
   {
      void AddTypeName(string typeName);

      bool HasTypeName(string typeName);

      object GetPropertyValue(string propertyName);
   }
}
