namespace EvteTo.VimAutomation.ViCore.Interop.V1.Callback
{
    /// <summary>
    /// A delegate used to define a callback function that will receive display
    /// messages from the EvteTo.VimAutomation.Types library.
    /// </summary>
    /// <param name="message">The message that was displayed.</param>
    public delegate void MessageHandler(string message);
}
