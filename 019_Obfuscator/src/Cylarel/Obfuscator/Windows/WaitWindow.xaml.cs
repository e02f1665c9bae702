/*
 * Shows a wait window that, once closed, hands focus back to its owner window if one is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Obfuscator.Windows {
	public partial class WaitWindow : Window {
		public WaitWindow() {
			this.InitializeComponent();
		}

		private void _waitWindow_Closed(object sender, EventArgs e) {
			if (this.Owner != null)
				this.Owner.Activate();
		}
	}
}
