namespace Cylarel.WinComponents
{
	using System.Windows.Forms;

	/// <summary>
	/// Helpers for the WinForms views.
	/// </summary>
	public class WinUtilities
	{
		/// <summary>
		/// Puts aoColumn in place of the table style's column at aiIndex, keeping the order of
		/// the others.
		/// </summary>
		public static void ReplaceColumn(DataGridTableStyle aoTableStyle, DataGridColumnStyle aoColumn, int aiIndex)
		{
			DataGridColumnStyle[] loColumns = new DataGridColumnStyle[aoTableStyle.GridColumnStyles.Count];
			aoTableStyle.GridColumnStyles.CopyTo(loColumns, 0);
			loColumns[aiIndex] = aoColumn;
			aoTableStyle.GridColumnStyles.Clear();
			aoTableStyle.GridColumnStyles.AddRange(loColumns);
		}
	}
}
