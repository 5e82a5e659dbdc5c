namespace EvteTo.VimAutomation.Sdk.Util10Ps.ParameterValidation
{
   /// <summary>
   /// Carries a fixed list of values for a parameter; the array passed in is stored as is.
   /// </summary>
   public class ParameterCompleterAttribute : System.Attribute
   {
      #region Constructors

      /// <summary>
      /// public constructor
      /// </summary>
      /// <param name="possibleValues"></param>
      public ParameterCompleterAttribute(params string[] possibleValues)
      {
         // With no arguments, params gives an empty array, never null.
         this.PossibleValues = possibleValues;
      }
      #endregion

      #region Properties

      /// <summary>
      /// The possible values of the parameter
      /// </summary>
      public string[] PossibleValues
      {
         get;
         private set;
      }
      #endregion
   }
}
