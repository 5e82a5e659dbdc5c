/*
 * Carries login details for a guest and for its host. Each side has a PSCredential, a SecureString
 * password and a user name, and a tools wait time in seconds is kept alongside. Each property
 * reads and writes its own protected field directly with no checks, so a subclass can also reach
 * the fields. The parameterless constructor leaves every reference null and the wait at zero,
 * while the other constructor sets all seven fields in one call.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.VM.Guest
{
    using System.Management.Automation;
    using System.Security;

    public class VixLoginInfoInterop
    {
       protected PSCredential _guestCredential;
       protected SecureString _guestPassword;
       protected string _guestUser;
       protected PSCredential _hostCredential;
       protected SecureString _hostPassword;
       protected string _hostUser;
       /// <summary>
       /// This field is a plain int rather than nullable, so an unset wait reads as 0, not as
       /// absent.
       /// </summary>
       protected System.Int32 _toolsWaitSecs;

       public VixLoginInfoInterop() { }

       /// <summary>
       /// Arguments are stored as given with no validation. A credential and a separate password or
       /// user for the same side may both be supplied.
       /// </summary>
       public VixLoginInfoInterop(PSCredential guestCredential, SecureString guestPassword, string guestUser, PSCredential hostCredential, SecureString hostPassword, string hostUser, int toolsWaitSecs)
       {
          _guestCredential = guestCredential;
          _guestPassword = guestPassword;
          _guestUser = guestUser;
          _hostCredential = hostCredential;
          _hostPassword = hostPassword;
          _hostUser = hostUser;
          _toolsWaitSecs = toolsWaitSecs;
       }

       public PSCredential GuestCredential
        {
           get { return _guestCredential; }
           set { _guestCredential = value; }
       }

        public SecureString GuestPassword
        {
           get { return _guestPassword; }
           set { _guestPassword = value; }
        }

        public string GuestUser
        {
          get { return _guestUser; }
          set { _guestUser = value; }
       }

       public PSCredential HostCredential
       {
          get { return _hostCredential; }
          set { _hostCredential = value; }
       }

       public SecureString HostPassword
        {
          get { return _hostPassword; }
          set { _hostPassword = value; }
       }

       public string HostUser
        {
          get { return _hostUser; }
          set { _hostUser = value; }
       }

       public int ToolsWaitSecs
       {
         get { return _toolsWaitSecs; }
         set { _toolsWaitSecs = value; }
       }
    }
}
