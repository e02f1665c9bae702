using System;
using System.Windows.Forms;

namespace Cylarel.Chart.Demo
{
	static class Program
	{
		/// <summary>
		/// The WinForms demo's start: the main form with the demo tree and the chart.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
