using System;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10Ps.Resources;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.ParameterValidation
{
   /// <summary>
   /// Validates if an argument is a positive integer, double, long, decimal or TimeSpan
   /// </summary>
   public class ValidatePositiveAttribute : ValidateArgumentsAttribute
   {
      /// <summary>
      /// Set only by the constructors; the parameterless one leaves it false, so null fails
      /// validation by default.
      /// </summary>
      private bool m_acceptNull;

      public ValidatePositiveAttribute()
         : this(false)
      {
      }

      public ValidatePositiveAttribute(bool acceptNull)
      {
         m_acceptNull = acceptNull;
      }

      protected override void Validate(object arguments, EngineIntrinsics engineIntrinsics)
      {
         if (!IsValid(arguments, m_acceptNull))
         {
            throw new ValidationMetadataException(Strings.Core_ValidatePositiveAttribute_Validate);
         }
      }

      /// <summary>
      /// Determines wheter an object is a nullable valuetype and if so - is it positive
      /// </summary>
      /// <param name="arguments">the object user want to assert</param>
      /// <param name="acceptNull">indicates whether the assertion should pass on a null argument</param>
      /// <returns>true if its ok to use the object</returns>
      public static bool IsValid(object arguments, bool acceptNull)
      {
         // A boxed int matches the int? test, but a null argument matches none of these tests and
         // falls through to the last line.
         if (arguments is int?)
         {
            return (arguments as int?).Value > 0;
         }
         if (arguments is double?)
         {
            return (arguments as double?).Value > 0;
         }
         if (arguments is long?)
         {
            return (arguments as long?).Value > 0;
         }
         if (arguments is decimal?)
         {
            return (arguments as decimal?).Value > 0;
         }
         if (arguments is TimeSpan?)
         {
            // TotalMilliseconds is fractional, so a span of a single tick (0.0001 ms) already
            // counts as positive.
            return (arguments as TimeSpan?).Value.TotalMilliseconds > 0;
         }
         // Any other type, such as float or string, fails even when acceptNull is true.
         return arguments == null && acceptNull;
      }

      public override string ToString()
      {
         return "[ValidatePositiveAttribute]";
      }
   }
}
