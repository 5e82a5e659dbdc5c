/*
 * Static argument checks that throw ArgumentException with a resource message when a string,
 * server address or credential combination is not acceptable.
 */
using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.Mirage.Commands
{
    public class ParameterUtils
    {
        private const int PortMin = 1;
        /// <summary>
        /// 0xFFFF is 65535, the largest value a 16-bit port number can hold.
        /// </summary>
        private const int PortMax = 0xFFFF;

        #region HostServiceChecker

        public static string CheckNotNullOrEmptyAndTrim(string param, string paramName)
        {
            if (param == null)
            {
                throw new ArgumentException(string.Format(Resources.Strings.Position0_Is_Null, paramName));
            }

            // Emptiness is tested after Trim, so spaces alone do not pass, and the trimmed value
            // is what the caller gets back, e.g. " srv " returns "srv".
            var newValue = param.Trim();

            if (CommonUtil.IsEmpty(newValue))
            {
                throw new ArgumentException(string.Format(Resources.Strings.Position0_Is_Empty, paramName));
            }

            return newValue;
        }

        public static void CheckServer(string server)
        {
            try
            {
                // The Uri is built only to test parsing; a relative string such as "myserver"
                // fails and is rethrown as ArgumentException.
                new Uri(server);
            }
            catch (UriFormatException)
            {
                throw new ArgumentException(Resources.Strings.The_Format_Of_The_Server_Is_Incorrect);
            }
        }

        public static void CheckCredentialUsernameAndPassword(PSCredential credential, string username, string password)
        {
            // A credential excludes username and password; with no credential, only a username or
            // only a password still passes.
            if (credential != null)
            {
                if (username != null || password != null)
                {
                    throw new ArgumentException(Resources.Strings.Username_Password_And_Credential_Are_Mutual_Exclusive);
                }
            }

            if (credential == null && username == null && password == null)
            {
                throw new ArgumentException(Resources.Strings.Either_Username_Password_Or_Crednetial_Should_Be_Indicated);
            }
        }

        #endregion
    }
}
