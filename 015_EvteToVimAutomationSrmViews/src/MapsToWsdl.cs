namespace EvteTo.VimAutomation.Srm.Views
{
    /// <summary>
    /// CreateWsdlToViewTypeMap finds view classes through this interface's type argument.
    /// </summary>
    internal interface MapsToWsdl<in TWsdl>
    {
        void LoadFromWsdl(TWsdl wsdlObject, SrmClient client);
    }
}
