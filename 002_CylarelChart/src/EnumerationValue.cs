namespace Cylarel.Chart
{
   /// <summary>
   /// A text shown in the UI and the value it stands for, as ChartUtilities.ConvertEnumForBinding
   /// lists them; both are fixed at construction.
   /// </summary>
   public class EnumerationValue
   {
      private string m_sDisplayText;
      private object m_oValue;

      public EnumerationValue(string asDisplayText, object aoValue)
      {
         m_sDisplayText = asDisplayText;
         m_oValue = aoValue;
      }

      public string DisplayText
      {
         get { return m_sDisplayText; }
      }

      public object Value
      {
         get { return m_oValue; }
      }
   }
}
