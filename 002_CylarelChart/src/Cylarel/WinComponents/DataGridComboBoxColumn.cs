namespace Cylarel.WinComponents
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A DataGrid column edited through a combo box: the cell stores the combo's ValueMember and
	/// the combo shows its DisplayMember. Set the combo's DataSource, DisplayMember and
	/// ValueMember through ColumnComboBox.
	/// </summary>
	public class DataGridComboBoxColumn : DataGridTextBoxColumn
	{
		private ComboBox m_ComboBox = new ComboBox();
		private CurrencyManager m_Source;
		private int m_iRow;

		public DataGridComboBoxColumn()
		{
			m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_ComboBox.Visible = false;
		}

		public ComboBox ColumnComboBox
		{
			get { return m_ComboBox; }
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			m_Source = source;
			m_iRow = rowNum;
			if (m_ComboBox.Parent != DataGridTableStyle.DataGrid)
			{
				DataGridTableStyle.DataGrid.Controls.Add(m_ComboBox);
			}
			m_ComboBox.Bounds = bounds;
			object loValue = GetColumnValueAtRow(source, rowNum);
			if (loValue != null && loValue != System.DBNull.Value)
			{
				m_ComboBox.SelectedValue = loValue;
			}
			m_ComboBox.Visible = cellIsVisible && !readOnly;
			m_ComboBox.BringToFront();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			if (m_ComboBox.Visible && m_Source == dataSource && m_iRow == rowNum && m_ComboBox.SelectedValue != null)
			{
				SetColumnValueAtRow(dataSource, rowNum, m_ComboBox.SelectedValue);
			}
			m_ComboBox.Visible = false;
			return true;
		}

		protected override void Abort(int rowNum)
		{
			m_ComboBox.Visible = false;
		}
	}
}
