/*
 * During parameter binding, turns a string argument, or a PSObject wrapping one, into a
 * SecureString through CommonUtil.ConvertStringToSecureString.
 */
using System.Management.Automation;
using System.Security;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class SecureStringArgumentTransformationAttribute : ArgumentTransformationAttribute
   {
      /// <summary>
      /// Transform the string to SecureString.
      /// </summary>
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         object result = inputData;
         if (!(result is SecureString))
         {
            string data = inputData as string;
            if (inputData is PSObject)
            {
               data = ((PSObject)inputData).BaseObject as string;
            }
            // SecureString values, null and anything that is not a string are returned unchanged.
            if (data != null)
            {
               result = CommonUtil.ConvertStringToSecureString(data);
            }
         }
         return result;
      }
   }
}
