/*
 * Defines a WinForms colour picker and its change event. A flat button shows the colour without
 * alpha and opens the system colour dialog, and a spinner edits the alpha. Both paths end in
 * SetColor, which stores the colour, refreshes the controls and raises ValueChanged with the old
 * and new colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
	/// <summary>
	/// Carries the colour before and after a change in a ColorEditor.
	/// </summary>
	public class ColorChangedEventArgs : EventArgs
	{
		private Color m_OldColor;
		private Color m_NewColor;
		public ColorChangedEventArgs(Color aoOldColor, Color aoNewColor)
		{
			m_OldColor = aoOldColor;
			m_NewColor = aoNewColor;
		}
		public Color OldColor
		{
			get { return m_OldColor; }
		}
		public Color NewColor
		{
			get { return m_NewColor; }
		}
	}

	public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

	/// <summary>
	/// Edits a colour: the button shows it and opens a colour dialog, the spinner holds its
	/// opacity (0 to 255). Raises ValueChanged with itself as sender.
	/// </summary>
	public class ColorEditor : UserControl
	{
		private Button cmdColor;
		private NumericUpDown nudOpaque;
		private Color m_Color = Color.Black;
		/// <summary>
		/// True while the Color setter updates the spinner, so the spinner's own ValueChanged is
		/// not taken as a user edit.
		/// </summary>
		private bool m_bSetting;

		public event ColorChangedEventHandler ValueChanged;

		public ColorEditor()
		{
			cmdColor = new Button();
			nudOpaque = new NumericUpDown();
			cmdColor.Dock = DockStyle.Fill;
			cmdColor.FlatStyle = FlatStyle.Flat;
			cmdColor.Click += new EventHandler(cmdColor_Click);
			nudOpaque.Dock = DockStyle.Right;
			nudOpaque.Width = 48;
			nudOpaque.Maximum = 255;
			nudOpaque.ValueChanged += new EventHandler(nudOpaque_ValueChanged);
			Controls.Add(cmdColor);
			Controls.Add(nudOpaque);
			Size = new Size(120, 21);
			Color = m_Color;
		}

		public Color Color
		{
			get { return m_Color; }
			set
			{
				m_Color = value;
				m_bSetting = true;
				// The button is drawn fully opaque; the alpha is shown only in the spinner.
				cmdColor.BackColor = Color.FromArgb(255, value);
				nudOpaque.Value = value.A;
				m_bSetting = false;
			}
		}

		private void SetColor(Color aoColor)
		{
			Color oOld = m_Color;
			Color = aoColor;
			// Raised only for a real change, e.g. picking the current colour again gives no event;
			// the Color setter itself never raises it.
			if (ValueChanged != null && oOld != aoColor)
				ValueChanged(this, new ColorChangedEventArgs(oOld, aoColor));
		}

		private void cmdColor_Click(object sender, EventArgs e)
		{
			using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = cmdColor.BackColor;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					SetColor(Color.FromArgb(m_Color.A, dlg.Color));
			}
		}

		private void nudOpaque_ValueChanged(object sender, EventArgs e)
		{
			// Keeps RGB and swaps the alpha, e.g. red at 255 with the spinner set to 128 becomes
			// (128, 255, 0, 0).
			if (!m_bSetting)
				SetColor(Color.FromArgb((int)nudOpaque.Value, m_Color));
		}
	}
}
