/*
 * An ApplicationException whose message is the shared unexpected-error resource text with
 * caller-supplied details substituted in.
 */
using System;
using EvteTo.VimAutomation.Sdk.Util10.Resources;

namespace EvteTo.VimAutomation.Sdk.Util10.ErrorHandling
{
   public class UnexpectedErrorException : ApplicationException
   {
      public UnexpectedErrorException() : this("") { }
      public UnexpectedErrorException(string errorDetails) : base(String.Format(Strings.Sdk_Util10_UnexpectedError, errorDetails)) { }
   }
}
