/*
 * A WinForms editor for a 3D or 4D vector. Three two-decimal spinners build the vector on every
 * read, and the setters clamp values into each spinner's limits. Spinner changes raise
 * ValueChanged with the previous and the new vector unless a setter is running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cylarel.Drawing3D;

namespace Cylarel.Chart.LayoutViews
{
	public delegate void Vector3ChangedEventHandler(object sender, Vector3ChangedEventArgs e);

	/// <summary>
	/// Edits a vector in three spinners (X, Y, Z), each with its own limits and step. A Vector4
	/// keeps the W it was given. Raises ValueChanged with itself as sender.
	/// </summary>
	public class Vector3Editor : UserControl
	{
		private NumericUpDown nudX;
		private NumericUpDown nudY;
		private NumericUpDown nudZ;
		/// <summary>
		/// W of the last Vector4 set; no spinner shows it, and the Vector4 getter hands it back
		/// unchanged.
		/// </summary>
		private double m_fW;
		/// <summary>
		/// The vector before the latest spinner change, used as the old value of the next event.
		/// </summary>
		private Vector3 m_vLast = new Vector3();
		private bool m_bSetting;

		public event Vector3ChangedEventHandler ValueChanged;

		public Vector3Editor()
		{
			nudX = NewSpinner(0);
			nudY = NewSpinner(1);
			nudZ = NewSpinner(2);
			Size = new Size(180, 21);
		}

		private NumericUpDown NewSpinner(int aiIndex)
		{
			NumericUpDown nud = new NumericUpDown();
			nud.DecimalPlaces = 2;
			nud.Minimum = -1000;
			nud.Maximum = 1000;
			nud.Width = 56;
			nud.Location = new Point(aiIndex * 60, 0);
			nud.ValueChanged += new EventHandler(nud_ValueChanged);
			Controls.Add(nud);
			return nud;
		}

		public Vector3 Vector3
		{
			get { return new Vector3((double)nudX.Value, (double)nudY.Value, (double)nudZ.Value); }
			set
			{
				m_bSetting = true;
				// Clamped since a NumericUpDown rejects values outside its limits, e.g. 2500
				// against the default maximum of 1000 becomes 1000.
				nudX.Value = Clamp(nudX, value.X);
				nudY.Value = Clamp(nudY, value.Y);
				nudZ.Value = Clamp(nudZ, value.Z);
				m_bSetting = false;
			}
		}

		public Vector4 Vector4
		{
			get { return new Vector4((double)nudX.Value, (double)nudY.Value, (double)nudZ.Value, m_fW); }
			set
			{
				m_fW = value.W;
				Vector3 = new Vector3(value);
			}
		}

		private static decimal Clamp(NumericUpDown nud, double afValue)
		{
			return Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)afValue));
		}

		/// <summary>
		/// Changing a limit can move a spinner's value into the new range, which raises
		/// ValueChanged as a user edit would.
		/// </summary>
		public decimal XMin { get { return nudX.Minimum; } set { nudX.Minimum = value; } }
		public decimal XMax { get { return nudX.Maximum; } set { nudX.Maximum = value; } }
		public decimal XIncrement { get { return nudX.Increment; } set { nudX.Increment = value; } }
		public decimal YMin { get { return nudY.Minimum; } set { nudY.Minimum = value; } }
		public decimal YMax { get { return nudY.Maximum; } set { nudY.Maximum = value; } }
		public decimal YIncrement { get { return nudY.Increment; } set { nudY.Increment = value; } }
		public decimal ZMin { get { return nudZ.Minimum; } set { nudZ.Minimum = value; } }
		public decimal ZMax { get { return nudZ.Maximum; } set { nudZ.Maximum = value; } }
		public decimal ZIncrement { get { return nudZ.Increment; } set { nudZ.Increment = value; } }


		private void nud_ValueChanged(object sender, EventArgs e)
		{
			Vector3 vNew = Vector3;
			// m_vLast is updated even while a setter runs, so after Vector3 is set the next user
			// edit reports the set vector as the old one.
			if (!m_bSetting && ValueChanged != null)
				ValueChanged(this, new Vector3ChangedEventArgs(m_vLast, vNew));
			m_vLast = vNew;
		}
	}
}
