using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.LayoutViews;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart
{
	/// <summary>
	/// What ChartUtilities does for the WPF chart, for the WinForms chart (WinForms.ChartControl)
	/// and its layout views.
	/// </summary>
	public static class ChartUtility
	{
		/// <summary>
		/// Shows the view over the layout component in a RegionLayoutForm that knows the chart's
		/// external editors. The view writes each change at once; Cancel restores the component as
		/// it was. A null view or component shows nothing.
		/// </summary>
		public static void ShowLayoutView(WinForms.ChartControl aoChartControl, LayoutBaseView aoView, BaseLayoutComponent aoLayoutData)
		{
			if (aoView == null || aoLayoutData == null)
				return;

			RegionLayoutForm loForm = new RegionLayoutForm();
			foreach (KeyValuePair<string, Type> loEditor in aoChartControl.ExternalEditors)
				loForm.RegisterExternalEditor(loEditor.Key, loEditor.Value);
			loForm.Text = aoView.ViewName;
			aoView.Dock = DockStyle.Fill;
			loForm.ViewPanel.Controls.Add(aoView);
			aoView.ShowView(aoLayoutData, null, false);
			aoLayoutData.BackupProperties();

			if (loForm.ShowDialog(aoChartControl.FindForm()) != DialogResult.OK)
			{
				bool lbResumeLayout = !aoChartControl.LayoutSuspended;
				aoChartControl.SuspendChartLayout();
				aoLayoutData.RestoreProperties();
				if (lbResumeLayout)
					aoChartControl.ResumeChartLayout(true);
			}
			loForm.Dispose();
		}

		/// <summary>
		/// The view that edits the layout component: the LayoutViewFactory's view named after
		/// the component's class ("Fill" gives FillView); null when there is none.
		/// </summary>
		public static LayoutBaseView GetViewByData(BaseLayoutComponent aoLayoutData)
		{
			if (aoLayoutData == null)
				return null;
			string lsName = aoLayoutData.GetType().Name;
			// Titles hold TextBlocks, edited by TitleView; the lights' list by LightingsView.
			if (lsName == "TextBlock")
				lsName = "Title";
			else if (lsName == "LightingList")
				lsName = "Lightings";
			return (LayoutBaseView)new LayoutViewFactory().CreateView("Cylarel.Chart.LayoutViews." + lsName + "View,Cylarel.Chart");
		}

		/// <summary>
		/// Prints the chart's image on one page, within the margins.
		/// </summary>
		public static void Print(WinForms.ChartControl aoChartControl)
		{
			PrintDialog loDialog = new PrintDialog();
			loDialog.Document = CreatePrintDocument(aoChartControl);
			if (loDialog.ShowDialog() == DialogResult.OK)
				loDialog.Document.Print();
		}

		public static void PrintPreview(WinForms.ChartControl aoChartControl)
		{
			PrintPreviewDialog loDialog = new PrintPreviewDialog();
			loDialog.Document = CreatePrintDocument(aoChartControl);
			loDialog.ShowDialog();
		}

		/// <summary>
		/// The image keeps its size where it fits within the margins; each side is clamped to
		/// them otherwise.
		/// </summary>
		private static PrintDocument CreatePrintDocument(WinForms.ChartControl aoChartControl)
		{
			PrintDocument loDocument = new PrintDocument();
			loDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				Image loImage = aoChartControl.Image;
				e.Graphics.DrawImage(loImage, new Rectangle(e.MarginBounds.Location,
					new Size(Math.Min(loImage.Width, e.MarginBounds.Width), Math.Min(loImage.Height, e.MarginBounds.Height))));
			};
			return loDocument;
		}

		/// <summary>
		/// Saves the chart's image to the file chosen, in the format of the filter chosen.
		/// </summary>
		public static void SaveImageToFile(WinForms.ChartControl aoChartControl)
		{
			SaveFileDialog loDialog = new SaveFileDialog();
			loDialog.Filter = "BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|TIFF (*.tiff)|*.tiff";
			if (loDialog.ShowDialog() == DialogResult.OK)
			{
				ImageFormat[] laoFormats = { ImageFormat.Bmp, ImageFormat.Gif, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff };
				aoChartControl.Image.Save(loDialog.FileName, laoFormats[loDialog.FilterIndex - 1]);
			}
		}
	}
}
