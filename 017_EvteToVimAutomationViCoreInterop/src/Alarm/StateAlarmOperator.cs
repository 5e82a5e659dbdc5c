namespace EvteTo.VimAutomation.ViCore.Interop.V1.Alarm
{
   /// <summary>
   /// Operator of the Alarm condition. Applicable only for a State condition.
   /// </summary>
   public enum StateAlarmOperator
   {
      /// <summary>
      /// Alarm will be triggered when the reported State of the Object is equal to the
      /// value defined in the condition.
      /// </summary>
      Equal = 0,

      /// <summary>
      /// Alarm will be triggered when the reported State of the Object is not equal to the
      /// value defined in the condition.
      /// </summary>
      NotEqual = 1,

      /// <summary>
      /// Operator is unknown.
      /// </summary>
      Unknown = 2,
   }
}
