/*
 * A LayoutBaseView panel with two Vector3Editor controls, tagged "Rotation" and "BaseTranslate".
 * The constructor first builds them, then adds the panel icon, and last calls SetEvents over the
 * child controls so their edits use the standard handling.
 */
using System.Data;
using System.Windows.Forms;

using Cylarel.Chart.TreeView;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
	using ChartText = Cylarel.Chart.Resources.Messages;
	using IconRes = Cylarel.Chart.Resources.Images;
	/// <summary>
	/// Summary description for TransformationView.
	/// </summary>
	public class TransformationView : LayoutBaseView
	{
		/// <summary>
		/// Stays null here, because InitializeComponent creates no container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Each axis ranges from -360 to 360 in whole steps of 1.
		/// </summary>
		private Vector3Editor veRotation;
		/// <summary>
		/// Each axis ranges from -10 to 10 in steps of 0.1.
		/// </summary>
		private Vector3Editor veBaseTranslate;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public TransformationView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ImageList.Add(IconRes.Transformation);

			// ----- Set Standard Events -----
			this.SetEvents(this.Controls);
		}
		#endregion

		public override string ViewName
		{
			get
			{
				// The name is read per call, so it follows the current UI culture.
				return ChartText.ResourceManager.GetString("TransformationView");
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformationView));
			this.veRotation = new Vector3Editor();
			this.veBaseTranslate = new Vector3Editor();
			this.SuspendLayout();

			this.veRotation.AccessibleDescription = null;
			this.veRotation.AccessibleName = null;
			resources.ApplyResources(this.veRotation, "veRotation");
			this.veRotation.BackgroundImage = null;
			this.veRotation.Font = null;
			this.veRotation.Name = "veRotation";
			this.veRotation.Tag = "Rotation";
			this.veRotation.XIncrement = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.veRotation.XMax = new decimal(new int[] {
															 360,
															 0,
															 0,
															 0});
			this.veRotation.XMin = new decimal(new int[] {
															 360,
															 0,
															 0,
															 -2147483648});
			this.veRotation.YIncrement = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.veRotation.YMax = new decimal(new int[] {
															 360,
															 0,
															 0,
															 0});
			this.veRotation.YMin = new decimal(new int[] {
															 360,
															 0,
															 0,
															 -2147483648});
			this.veRotation.ZIncrement = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.veRotation.ZMax = new decimal(new int[] {
															 360,
															 0,
															 0,
															 0});
			this.veRotation.ZMin = new decimal(new int[] {
															 360,
															 0,
															 0,
															 -2147483648});

			this.veBaseTranslate.AccessibleDescription = null;
			this.veBaseTranslate.AccessibleName = null;
			resources.ApplyResources(this.veBaseTranslate, "veBaseTranslate");
			this.veBaseTranslate.BackgroundImage = null;
			this.veBaseTranslate.Font = null;
			this.veBaseTranslate.Name = "veBaseTranslate";
			this.veBaseTranslate.Tag = "BaseTranslate";
			this.veBaseTranslate.XIncrement = new decimal(new int[] {
																		1,
																		0,
																		0,
																		65536});
			this.veBaseTranslate.XMax = new decimal(new int[] {
																  10,
																  0,
																  0,
																  0});
			this.veBaseTranslate.XMin = new decimal(new int[] {
																  10,
																  0,
																  0,
																  -2147483648});
			this.veBaseTranslate.YIncrement = new decimal(new int[] {
																		1,
																		0,
																		0,
																		65536});
			this.veBaseTranslate.YMax = new decimal(new int[] {
																  10,
																  0,
																  0,
																  0});
			this.veBaseTranslate.YMin = new decimal(new int[] {
																  10,
																  0,
																  0,
																  -2147483648});
			this.veBaseTranslate.ZIncrement = new decimal(new int[] {
																		1,
																		0,
																		0,
																		65536});
			this.veBaseTranslate.ZMax = new decimal(new int[] {
																  10,
																  0,
																  0,
																  0});
			this.veBaseTranslate.ZMin = new decimal(new int[] {
																  10,
																  0,
																  0,
																  -2147483648});

			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.veBaseTranslate);
			this.Controls.Add(this.veRotation);
			this.Font = null;
			this.Name = "TransformationView";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
