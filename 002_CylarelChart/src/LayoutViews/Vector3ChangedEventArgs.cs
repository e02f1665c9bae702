#region Using directives
using System;
using Cylarel.Drawing3D;
#endregion

namespace Cylarel.Chart.LayoutViews {
	/// <summary>
	/// Summary description for Vector3hangedEventArg.
	/// </summary>
	public class Vector3ChangedEventArgs : System.EventArgs {
		/// <summary>
		/// Old and new values are stored as passed and exposed read-only.
		/// </summary>
		Vector3 oldVector;
		Vector3 newVector;
		/// <summary>Contructor</summary>
		/// <param name="_oldVector">Old value</param>
		/// <param name="_newVector">New value</param>
		public Vector3ChangedEventArgs(Vector3 _oldVector, Vector3 _newVector) {
			this.oldVector = _oldVector;
			this.newVector = _newVector;
		}
		/// <summary>Old value</summary>
		public Vector3 OldVector3 {
			get {
				return this.oldVector;
			}
		}
		/// <summary>New Vale</summary>
		public Vector3 NewVector3 {
			get {
				return this.newVector;
			}
		}
	}
}
