namespace EvteTo.VimAutomation.Srm.Views
{
    /// <summary>
    /// Marks the view data objects built from WSDL data objects.
    /// </summary>
    public interface SrmObject
    {
    }

    /// <summary>
    /// CreateWsdlToViewTypeMap finds view classes through this interface's type argument.
    /// </summary>
    internal interface MapsToWsdl<in TWsdl>
    {
        void LoadFromWsdl(TWsdl wsdlObject, SrmClient client);
    }
}
