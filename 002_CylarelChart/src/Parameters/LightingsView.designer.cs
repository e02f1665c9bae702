namespace Cylarel.Chart.Parameters {
	using XmlTreeView = Cylarel.Chart.TreeView.XmlTreeView;
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;

	using Cylarel.Chart.Layouts;
	using Label = System.Windows.Forms.Label;
	using Cylarel.TreeView;
	using Cylarel.Drawing3D;
	public class LightingsView : ParametersBaseView {
		#region Constants
		private const float m_fTargetRadius = 4;
		private const int m_iTargetStep = 4;
		#endregion

		#region Constructors - Public
		public LightingsView() {
			InitializeComponent();

			System.IO.Stream loStream = ResourceLoader.GetFileStream("Lightings.png");
			if (loStream != null) {
				m_Images.Add(Image.FromStream(loStream));
			}
			loStream = ResourceLoader.GetFileStream("Lighting.png");
			m_DLighting = (Bitmap)Image.FromStream(loStream);
			m_PLighting = new Bitmap(m_DLighting);
			m_SLighting = new Bitmap(m_DLighting);

			pbHorizontal.AllowDrop = true;
			pbVertical.AllowDrop = true;
		}
		#endregion

		#region Methods - Protected
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}

				if (m_HBase != null) m_HBase.Dispose();
				if (m_VBase != null) m_VBase.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Methods - Private
		private void InitializeComponent() {
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miAddLighting = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miDeleteParameters3D = new System.Windows.Forms.MenuItem();
			this.pnlHorizontal = new System.Windows.Forms.Panel();
			this.pnlHPic = new System.Windows.Forms.Panel();
			this.pbHorizontal = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlVertical = new System.Windows.Forms.Panel();
			this.pnlVPic = new System.Windows.Forms.Panel();
			this.pbVertical = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlHorizontal.SuspendLayout();
			this.pnlHPic.SuspendLayout();
			this.pnlVertical.SuspendLayout();
			this.pnlVPic.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAddLighting,
																				   this.menuItem4,
																				   this.miDeleteParameters3D});
			this.cmMain.Popup += new System.EventHandler(this.cmMain_Popup);
			// 
			// miAddLighting
			// 
			this.miAddLighting.Index = 0;
			this.miAddLighting.Text = "Add Lighting";
			this.miAddLighting.Click += new System.EventHandler(this.miAddLighting_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// miDeleteParameters3D
			// 
			this.miDeleteParameters3D.Index = 2;
			this.miDeleteParameters3D.Text = "Delete Lightings";
			this.miDeleteParameters3D.Click += new System.EventHandler(this.miDeleteParameters3D_Click);
			// 
			// pnlHorizontal
			// 
			this.pnlHorizontal.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.pnlHPic,
																						this.label1});
			this.pnlHorizontal.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlHorizontal.Location = new System.Drawing.Point(0, 0);
			this.pnlHorizontal.Name = "pnlHorizontal";
			this.pnlHorizontal.Size = new System.Drawing.Size(312, 424);
			this.pnlHorizontal.TabIndex = 0;
			// 
			// pnlHPic
			// 
			this.pnlHPic.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pbHorizontal});
			this.pnlHPic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHPic.Location = new System.Drawing.Point(0, 23);
			this.pnlHPic.Name = "pnlHPic";
			this.pnlHPic.Size = new System.Drawing.Size(312, 401);
			this.pnlHPic.TabIndex = 1;
			// 
			// pbHorizontal
			// 
			this.pbHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbHorizontal.Location = new System.Drawing.Point(0, 0);
			this.pbHorizontal.Name = "pbHorizontal";
			this.pbHorizontal.Size = new System.Drawing.Size(312, 401);
			this.pbHorizontal.TabIndex = 0;
			this.pbHorizontal.TabStop = false;
			this.pbHorizontal.DragEnter += new System.Windows.Forms.DragEventHandler(this.pbHorizontal_DragEnter);
			this.pbHorizontal.DragDrop += new System.Windows.Forms.DragEventHandler(this.pbHorizontal_DragDrop);
			this.pbHorizontal.DragOver += new System.Windows.Forms.DragEventHandler(this.pbHorizontal_DragOver);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(312, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Horizontal (X-Y)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// pnlVertical
			// 
			this.pnlVertical.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.pnlVPic,
																					  this.label2});
			this.pnlVertical.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlVertical.Location = new System.Drawing.Point(312, 0);
			this.pnlVertical.Name = "pnlVertical";
			this.pnlVertical.Size = new System.Drawing.Size(328, 424);
			this.pnlVertical.TabIndex = 1;
			// 
			// pnlVPic
			// 
			this.pnlVPic.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pbVertical});
			this.pnlVPic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlVPic.Location = new System.Drawing.Point(0, 23);
			this.pnlVPic.Name = "pnlVPic";
			this.pnlVPic.Size = new System.Drawing.Size(328, 401);
			this.pnlVPic.TabIndex = 2;
			// 
			// pbVertical
			// 
			this.pbVertical.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbVertical.Location = new System.Drawing.Point(0, 0);
			this.pbVertical.Name = "pbVertical";
			this.pbVertical.Size = new System.Drawing.Size(328, 401);
			this.pbVertical.TabIndex = 0;
			this.pbVertical.TabStop = false;
			this.pbVertical.DragEnter += new System.Windows.Forms.DragEventHandler(this.pbVertical_DragEnter);
			this.pbVertical.DragDrop += new System.Windows.Forms.DragEventHandler(this.pbVertical_DragDrop);
			this.pbVertical.DragOver += new System.Windows.Forms.DragEventHandler(this.pbVertical_DragOver);
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(328, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Vertical (Z-Y)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// LightingsView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlVertical,
																		  this.pnlHorizontal});
			this.Name = "LightingsView";
			this.Size = new System.Drawing.Size(640, 424);
			this.Resize += new System.EventHandler(this.LightingsView_Resize);
			this.pnlHorizontal.ResumeLayout(false);
			this.pnlHPic.ResumeLayout(false);
			this.pnlVertical.ResumeLayout(false);
			this.pnlVPic.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation
		#region Methods - Public
		public override void ShowView(System.Xml.XmlElement axElement, bool abFromRefresh) {
			
			base.ShowView(axElement, abFromRefresh);

			DrawLightPositions();
		}

		#region Context menu
		private void miAddLighting_Click(object sender, System.EventArgs e) {
			AddTreeNode("Lighting", null);
		}

		private void miDeleteParameters3D_Click(object sender, System.EventArgs e) {
			DeleteViewNode();
		}

		private void cmMain_Popup(object sender, System.EventArgs e) {
			// Adding and deleting work on the element the view shows.
			miAddLighting.Enabled = (mxViewData != null);
			miDeleteParameters3D.Enabled = (mxViewData != null);
		}
		#endregion
		#endregion

		#region Methods - Private

		#region Positioning
		private void DrawTarget(Bitmap aoBitmap) {
			Graphics loGraphics = Graphics.FromImage(aoBitmap);
			loGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			loGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			loGraphics.FillRectangle(new SolidBrush(Color.White), 0, 0, aoBitmap.Width, aoBitmap.Height);

			Point loCenter = new Point(aoBitmap.Width / 2, aoBitmap.Height / 2);
			int liRange = (int)Math.Floor(Math.Min(aoBitmap.Width, aoBitmap.Height) / 2f);

			int liStep = Math.Max(1, liRange / m_iTargetStep);

			Rectangle loBounds = new Rectangle(0, 0, 0, 0);
			Pen loPen = new Pen(Color.Blue, 2);

			//Draw circles
			for (int liCounter = liStep; liCounter <= liRange; liCounter += liStep) {
				loBounds.X = loCenter.X - liCounter;
				loBounds.Y = loCenter.Y - liCounter;
				loBounds.Width = liCounter * 2;
				loBounds.Height = liCounter * 2;

				loGraphics.DrawEllipse(loPen, loBounds);
			}

			//Draw lines
			loGraphics.DrawLine(loPen, loCenter, new Point(loCenter.X - liRange, loCenter.Y));
			loGraphics.DrawLine(loPen, loCenter, new Point(loCenter.X + liRange, loCenter.Y));
			loGraphics.DrawLine(loPen, loCenter, new Point(loCenter.X, loCenter.Y - liRange));
			loGraphics.DrawLine(loPen, loCenter, new Point(loCenter.X, loCenter.Y + liRange));

			//Draw - coords
			float lfScale = m_fTargetRadius / 2 * -1;
			FontStyle loFont = FontStyle.Bold;
			Font loTextFont = new System.Drawing.Font("Arial", 10, loFont);
			SolidBrush loTextBrush = new SolidBrush(Color.Red);
			float lfStep = m_fTargetRadius / m_iTargetStep * 0.5f;

			string lsValue;
			SizeF loValueSize;
			PointF loLocation;

			for (int liCounter = -liRange; liCounter <= liRange; liCounter += liStep) {
				lsValue = lfScale.ToString("0.0");
				loValueSize = loGraphics.MeasureString(lsValue, loTextFont);
				if (lfScale == 0) {
					loLocation = new PointF(loCenter.X - loValueSize.Width / 2, loCenter.Y);
				} else {
					loLocation = new PointF(loCenter.X + liCounter + (liCounter > 0 ? -loValueSize.Width : 0), loCenter.Y);
				}

				loGraphics.DrawString(lsValue, loTextFont, loTextBrush, loLocation);
				lfScale += lfStep;
			}

			//Draw | coords
			lfScale = m_fTargetRadius / 2 * -1;
			for (int liCounter = liRange; liCounter >= -liRange; liCounter -= liStep) {
				string lsValue2 = lfScale.ToString("0.0");
				SizeF loValueSize2 = loGraphics.MeasureString(lsValue2, loTextFont);
				if (lfScale != 0) {
					PointF loLocation2 = new PointF(loCenter.X - loValueSize2.Width, loCenter.Y + liCounter + (liCounter < 0 ? 0 : -loValueSize2.Height));
					loGraphics.DrawString(lsValue2, loTextFont, loTextBrush, loLocation2);
				}

				lfScale += lfStep;
			}

			//Draw origin
			loBounds = new Rectangle(loCenter.X - 3, loCenter.Y - 3, 6, 6);
			loGraphics.FillEllipse(new SolidBrush(Color.Red), loBounds);
		}
		
		private Point GetLightingLocation(Vector4 avPosition, bool abVertical, Bitmap aoBitmap) {
			Point loCenter = new Point(aoBitmap.Width / 2, aoBitmap.Height / 2);
			int liRange = (int)Math.Floor(Math.Min(aoBitmap.Width, aoBitmap.Height) / 2f);

			Point loLocation;
			if (abVertical) {
				loLocation = new Point(loCenter.X + (int)(2 * liRange * avPosition.Z / m_fTargetRadius) - 12, loCenter.Y - (int)(2 * liRange * avPosition.Y / m_fTargetRadius) - 12);
			} else {
				loLocation = new Point(loCenter.X + (int)(2 * liRange * avPosition.X / m_fTargetRadius) - 12, loCenter.Y - (int)(2 * liRange * avPosition.Y / m_fTargetRadius) - 12);
			}

			return loLocation;
		}

		private void SetLightingPosition(Lighting aoLighting, Point aoPoint, bool abVertical, Bitmap aoBitmap) {
			Point loCenter = new Point(aoBitmap.Width / 2, aoBitmap.Height / 2);
			int liRange = (int)Math.Floor(Math.Min(aoBitmap.Width, aoBitmap.Height) / 2f);

			Size loSize = new Size(aoPoint.X - loCenter.X, loCenter.Y - aoPoint.Y);

			if (abVertical) {
				switch (aoLighting.LightType) {
					case LightType.Directional:
						aoLighting.Direction = new Vector4(aoLighting.Direction.X, loSize.Height * m_fTargetRadius / (2 * liRange), loSize.Width * m_fTargetRadius / (2 * liRange), 0);
						break;
					case LightType.Point:
						aoLighting.Position = new Vector4(aoLighting.Position.X, loSize.Height * m_fTargetRadius / (2 * liRange), loSize.Width * m_fTargetRadius / (2 * liRange), 0);
						break;
					case LightType.Spot:
						aoLighting.Position = new Vector4(aoLighting.Position.X, loSize.Height * m_fTargetRadius / (2 * liRange), loSize.Width * m_fTargetRadius / (2 * liRange), 0);
						break;
				}
			} else {
				switch (aoLighting.LightType) {
					case LightType.Directional:
						aoLighting.Direction = new Vector4(loSize.Width * m_fTargetRadius / (2 * liRange), loSize.Height * m_fTargetRadius / (2 * liRange), aoLighting.Direction.Z, 0);
						break;
					case LightType.Point:
						aoLighting.Position = new Vector4(loSize.Width * m_fTargetRadius / (2 * liRange), loSize.Height * m_fTargetRadius / (2 * liRange), aoLighting.Position.Z, 0);
						break;
					case LightType.Spot:
						aoLighting.Position = new Vector4(loSize.Width * m_fTargetRadius / (2 * liRange), loSize.Height * m_fTargetRadius / (2 * liRange), aoLighting.Position.Z, 0);
						break;
				}
			}

			//Refresh matching view
			XmlTreeView loTreeView = (XmlTreeView)moTreeNode.TreeView;
			if (loTreeView != null) {
				XmlElement loLightingData = (XmlElement)mxViewData.SelectSingleNode("//*[@Chart.System.ID='" + aoLighting.LayoutElement.GetAttribute("Chart.System.ID") + "']");
				if (loLightingData != null) {
					CopyAttributes(aoLighting.LayoutElement, loLightingData);
					IXmlTreeDataView loView = loTreeView.GetView(moTreeNode, loLightingData);
					if (loView != null) {
						loView.InitiateView(loLightingData, loView.ViewNode, false);
					}
				}
			}
		}

		private Label CreateLightingLabel(Lighting aoLighting, PictureBox aoParent, Bitmap aoBitmap, bool abVertical) {
			Label loLabel = new Label();
			loLabel.Tag = aoLighting;
			loLabel.BackColor = Color.Transparent;
			loLabel.Size = new Size(24, 24);
			loLabel.ImageAlign = ContentAlignment.BottomCenter;

			switch (aoLighting.LightType) {
				case LightType.Directional:
					loLabel.Location = GetLightingLocation(aoLighting.Direction, abVertical, aoBitmap);
					loLabel.Image = m_DLighting;
					break;
				case LightType.Point:
					loLabel.Location = GetLightingLocation(aoLighting.Position, abVertical, aoBitmap);
					loLabel.Image = m_PLighting;
					break;
				case LightType.Spot:
					loLabel.Location = GetLightingLocation(aoLighting.Position, abVertical, aoBitmap);
					loLabel.Image = m_SLighting;
					break;
			}

			loLabel.MouseDown += new MouseEventHandler(lblLight_MouseDown);
			loLabel.GiveFeedback += new GiveFeedbackEventHandler(lblLight_GiveFeedback);

			aoParent.Controls.Add(loLabel);

			return loLabel;
		}

		private void DrawLightPositions() {
			//Horizontal view
			if (pnlHorizontal.Width > 0 && pnlHorizontal.Height > 0 && pbHorizontal.Width > 0 && pbHorizontal.Height > 0 && pbVertical.Width > 0 && pbVertical.Height > 0) {
				Parameters3D loParent = (Parameters3D)GetLayoutElement((System.Xml.XmlElement)mxViewData.ParentNode);

				if (loParent != null) {
					for (int liCounter = pbHorizontal.Controls.Count - 1; liCounter >= 0; liCounter--) {
						if (pbHorizontal.Controls[liCounter] is Label) {
							pbHorizontal.Controls.Remove(pbHorizontal.Controls[liCounter]);
						}
					}

					if (m_HBase != null) {
						pbHorizontal.Image = null;
						m_HBase.Dispose();
					}
					m_HBase = new Bitmap(pbHorizontal.Width, pbHorizontal.Height);
					DrawTarget(m_HBase);

					foreach (Lighting loLighting in loParent.LightingList) {
						CreateLightingLabel(loLighting, pbHorizontal, m_HBase, false);
					}

					pbHorizontal.Image = m_HBase;

					//Vertical view
					for (int liCounter = pbVertical.Controls.Count - 1; liCounter >= 0; liCounter--) {
						if (pbVertical.Controls[liCounter] is Label) {
							pbVertical.Controls.Remove(pbVertical.Controls[liCounter]);
						}
					}

					if (m_VBase != null) {
						pbVertical.Image = null;
						m_VBase.Dispose();
					}
					m_VBase = new Bitmap(pbVertical.Width, pbVertical.Height);
					DrawTarget(m_VBase);

					foreach (Lighting loLighting in loParent.LightingList) {
						CreateLightingLabel(loLighting, pbVertical, m_VBase, true);
					}

					pbVertical.Image = m_VBase;
				}
			}
		}
		#endregion

		#region Events
		private void LightingsView_Resize(object sender, System.EventArgs e) {
			pnlHorizontal.Width = this.Width / 2;
			DrawLightPositions();
		}

		#region Dragging
		private void lblLight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			Label loLabel = (Label)sender;

			loLabel.DoDragDrop(loLabel, DragDropEffects.Link);
		}

		private void lblLight_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) {
			e.UseDefaultCursors = true;
		}

		private void pbHorizontal_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			e.Effect = System.Windows.Forms.DragDropEffects.None;

			if (e.Data.GetDataPresent(typeof(Label))) {
				Label loLabel = (Label)e.Data.GetData(typeof(Label));
				if (loLabel.Parent == pbHorizontal) {
					e.Effect = System.Windows.Forms.DragDropEffects.Link;
				}
			}
		}

		private void pbHorizontal_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			e.Effect = System.Windows.Forms.DragDropEffects.None;
			if (e.Data.GetDataPresent(typeof(Label))) {
				Label loLabel = (Label)e.Data.GetData(typeof(Label));
				if (loLabel.Parent == pbHorizontal) {
					e.Effect = System.Windows.Forms.DragDropEffects.Link;
				}
			}
		}

		private void pbHorizontal_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if (e.Data.GetDataPresent(typeof(Label))) {
				Label loLabel = (Label)e.Data.GetData(typeof(Label));
				if (loLabel.Parent == pbHorizontal) {
					Lighting loLighting = (Lighting)loLabel.Tag;

					Point loRealPoint = pbHorizontal.PointToClient(new Point(e.X, e.Y));
					SetLightingPosition(loLighting, loRealPoint, false, m_HBase);
					DrawLightPositions();
				}
			}
		}

		private void pbVertical_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			e.Effect = System.Windows.Forms.DragDropEffects.None;

			if (e.Data.GetDataPresent(typeof(Label))) {
				Label loLabel = (Label)e.Data.GetData(typeof(Label));
				if (loLabel.Parent == pbVertical) {
					e.Effect = System.Windows.Forms.DragDropEffects.Link;
				}
			}
		}

		private void pbVertical_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			e.Effect = System.Windows.Forms.DragDropEffects.None;
			if (e.Data.GetDataPresent(typeof(Label))) {
				Label loLabel = (Label)e.Data.GetData(typeof(Label));
				if (loLabel.Parent == pbVertical) {
					e.Effect = System.Windows.Forms.DragDropEffects.Link;
				}
			}
		}

		private void pbVertical_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if (e.Data.GetDataPresent(typeof(Label))) {
				Label loLabel = (Label)e.Data.GetData(typeof(Label));
				if (loLabel.Parent == pbVertical) {
					Lighting loLighting = (Lighting)loLabel.Tag;

					Point loRealPoint = pbVertical.PointToClient(new Point(e.X, e.Y));
					
					SetLightingPosition(loLighting, loRealPoint, true, m_VBase);
					DrawLightPositions();
				}
			}
		}
		#endregion
		#endregion
		#endregion
		#endregion

		#region Fields - Private
		#region Controls & Components
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miAddLighting;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem miDeleteParameters3D;

		private System.Windows.Forms.Panel pnlHorizontal;
		private System.Windows.Forms.Panel pnlVertical;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlHPic;
		private System.Windows.Forms.Panel pnlVPic;
		private System.Windows.Forms.PictureBox pbHorizontal;
		private System.Windows.Forms.PictureBox pbVertical;

		private System.Drawing.Bitmap m_HBase;
		private System.Drawing.Bitmap m_VBase;
		#endregion

		#region Graphics
		private Bitmap m_DLighting;
		private Bitmap m_PLighting;
		private Bitmap m_SLighting;
		#endregion

		#region Component Designer
		private System.ComponentModel.IContainer components = null;
		#endregion
		#endregion
	}
}
