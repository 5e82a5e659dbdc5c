namespace EvteTo.Vsan.Views.Properties
{
   /// <summary>
   /// The views' string resources under the name some views read them by.
   /// </summary>
   internal class Resources : EvteTo.Vsan.Views.Resources
   {
   }
}
