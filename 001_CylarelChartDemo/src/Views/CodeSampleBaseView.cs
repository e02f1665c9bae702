/*
 * Presents a chart demo beside tabs holding an RTF description and C# and VB.NET listings, plus a
 * properties toolbar, all driven by attributes of mxViewData. On its first call per instance,
 * ShowView configures the main form's chart, loads the Group's description and adds the toolbar
 * items chosen by Layout. Each language tab is read and coloured by ParseLine the first time it is
 * selected. Buttons and menu items carry a tag that ShowViewByLayoutDataName turns into a layout
 * object, while the combo boxes only store a choice that this mapping reads later, so a pick must
 * come before the click. Shift buttons page a DataView in 50-row windows and call RedrawChart.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;
using System;
using System.Globalization;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.LayoutViews;
using Cylarel.Chart.Data;
using Cylarel.Chart.TreeView;
using Cylarel.TreeView;
using Cylarel.Chart.Demo.Properties;
using Cylarel.Drawing3D;

namespace Cylarel.Chart.Demo.Views
{
	using ChartControl = Cylarel.Chart.WinForms.ChartControl;

	/// <summary>
	/// Base class for all samples with code view
	/// </summary>
	public class CodeSampleBaseView : DemoBaseView
	{
		/// <summary>
		/// Designer component container; Dispose releases it only when it is non-null and the view
		/// is being disposed explicitly.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Descriptions
        /// </summary>
        protected System.Windows.Forms.TabControl tcSample;
		/// <summary>
		/// Tab page holding the description box; the designer adds it to tcSample first, so it is
		/// the tab selected at index 0 when the view opens.
		/// </summary>
		private System.Windows.Forms.TabPage tpDescription;
		/// <summary>
		/// Read-only box that ShowView fills once per instance from the Group's RTF file; it is
		/// cleared just before each load.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtbDescription;
        /// <summary>
        /// C#
        /// </summary>
        private System.Windows.Forms.TabPage tpCSharp;
        /// <summary>
        /// Actual sample code.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbCSharp;
        /// <summary>
        /// VB.NET
        /// </summary>
        private System.Windows.Forms.TabPage tpVBNET;
		/// <summary>
		/// Actual sample code.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtbVBNET;

		/// <summary>
		/// Righ side view properties dimension list.
		/// </summary>
		private DimensionList m_DimensionList;
		/// <summary>
		/// Righ side view properties dimension decoration.
		/// </summary>
		private DimensionDecoration m_DimensionDecoration;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on explicit disposal (disposing true), not when
			// running from a finalizer, where other managed objects may already be gone.
			if( disposing )
			{
				// The null check keeps disposal from throwing when no designer component was ever
				// registered in the container.
				if( components != null )
					components.Dispose();
			}
			// The base call runs in both cases, so the base view releases its own resources even
			// when this class has nothing to free.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tcSample = new System.Windows.Forms.TabControl();
			this.tpDescription = new System.Windows.Forms.TabPage();
			this.rtbDescription = new System.Windows.Forms.RichTextBox();
			this.tpCSharp = new System.Windows.Forms.TabPage();
			this.rtbCSharp = new System.Windows.Forms.RichTextBox();
			this.tpVBNET = new System.Windows.Forms.TabPage();
			this.rtbVBNET = new System.Windows.Forms.RichTextBox();
			this.tscMain.ContentPanel.SuspendLayout();
			this.tscMain.SuspendLayout();
			this.tcSample.SuspendLayout();
			this.tpDescription.SuspendLayout();
			this.tpCSharp.SuspendLayout();
			this.tpVBNET.SuspendLayout();
			this.SuspendLayout();
			// 
			// tscMain.ContentPanel
			// 
			this.tscMain.ContentPanel.Controls.Add(this.tcSample);
			this.tscMain.ContentPanel.Size = new System.Drawing.Size(606, 405);
			this.tscMain.LeftToolStripPanelVisible = true;
			// 
			// tcSample
			// 
			this.tcSample.Controls.Add(this.tpDescription);
			this.tcSample.Controls.Add(this.tpCSharp);
			this.tcSample.Controls.Add(this.tpVBNET);
			this.tcSample.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcSample.Location = new System.Drawing.Point(0, 0);
			this.tcSample.Name = "tcSample";
			this.tcSample.SelectedIndex = 0;
			this.tcSample.Size = new System.Drawing.Size(606, 405);
			this.tcSample.TabIndex = 1;
			this.tcSample.SelectedIndexChanged += new System.EventHandler( this.tcSample_SelectedIndexChanged );
			// 
			// tpDescription
			// 
			this.tpDescription.Controls.Add(this.rtbDescription);
			this.tpDescription.Location = new System.Drawing.Point(4, 22);
			this.tpDescription.Name = "tpDescription";
			this.tpDescription.Size = new System.Drawing.Size(598, 379);
			this.tpDescription.TabIndex = 1;
			this.tpDescription.Text = "Description";
			this.tpDescription.UseVisualStyleBackColor = true;
			// 
			// rtbDescription
			// 
			this.rtbDescription.BackColor = System.Drawing.Color.White;
			this.rtbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbDescription.Location = new System.Drawing.Point(0, 0);
			this.rtbDescription.Name = "rtbDescription";
			this.rtbDescription.ReadOnly = true;
			this.rtbDescription.Size = new System.Drawing.Size(598, 379);
			this.rtbDescription.TabIndex = 0;
			this.rtbDescription.Text = "";
			// 
			// tpCSharp
			// 
			this.tpCSharp.Controls.Add(this.rtbCSharp);
			this.tpCSharp.Location = new System.Drawing.Point(4, 22);
			this.tpCSharp.Name = "tpCSharp";
			this.tpCSharp.Size = new System.Drawing.Size(598, 379);
			this.tpCSharp.TabIndex = 2;
			this.tpCSharp.Text = "C#";
			this.tpCSharp.UseVisualStyleBackColor = true;
			// 
			// rtbCSharp
			// 
			this.rtbCSharp.AcceptsTab = true;
			this.rtbCSharp.BackColor = System.Drawing.Color.White;
			this.rtbCSharp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbCSharp.Location = new System.Drawing.Point(0, 0);
			this.rtbCSharp.Name = "rtbCSharp";
			this.rtbCSharp.ReadOnly = true;
			this.rtbCSharp.Size = new System.Drawing.Size(598, 379);
			this.rtbCSharp.TabIndex = 0;
			this.rtbCSharp.Text = "";
			this.rtbCSharp.WordWrap = false;
			// 
			// tpVBNET
			// 
			this.tpVBNET.Controls.Add(this.rtbVBNET);
			this.tpVBNET.Location = new System.Drawing.Point(4, 22);
			this.tpVBNET.Name = "tpVBNET";
			this.tpVBNET.Size = new System.Drawing.Size(598, 379);
			this.tpVBNET.TabIndex = 3;
			this.tpVBNET.Text = "VB.NET";
			this.tpVBNET.UseVisualStyleBackColor = true;
			// 
			// rtbVBNET
			// 
			this.rtbVBNET.AcceptsTab = true;
			this.rtbVBNET.BackColor = System.Drawing.Color.White;
			this.rtbVBNET.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbVBNET.Location = new System.Drawing.Point(0, 0);
			this.rtbVBNET.Name = "rtbVBNET";
			this.rtbVBNET.ReadOnly = true;
			this.rtbVBNET.Size = new System.Drawing.Size(598, 379);
			this.rtbVBNET.TabIndex = 0;
			this.rtbVBNET.Text = "";
			this.rtbVBNET.WordWrap = false;
			// 
			// CodeSampleBaseView
			// 
			this.Name = "CodeSampleBaseView";
			this.tscMain.ContentPanel.ResumeLayout(false);
			this.tscMain.ResumeLayout(false);
			this.tscMain.PerformLayout();
			this.tcSample.ResumeLayout(false);
			this.tpDescription.ResumeLayout(false);
			this.tpCSharp.ResumeLayout(false);
			this.tpVBNET.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		Profiler m_Profiler = new Profiler();

		/// <summary>
		/// C# keywords list.
		/// </summary>
		static Dictionary<string, HighlightSettings> m_CSKeywords = 
			new Dictionary<string, HighlightSettings>();

		/// <summary>
		/// VB.NET keywords list.
		/// </summary>
		static Dictionary<string, HighlightSettings> m_VBKeywords = 
			new Dictionary<string, HighlightSettings>();

		/// <summary>
		/// .NET classes names list.
		/// </summary>
		static Dictionary<string, HighlightSettings> m_NETClasses =
			new Dictionary<string, HighlightSettings>();

		/// <summary>
		/// Regex pattern for parse line.
		/// </summary>
		static Regex m_SyntaxRegex = new Regex( @"([ \t{}():;\[\],.])" );

		/// <summary>
		/// Regular font.
		/// </summary>
		static Font m_RegularFont = new Font("Courier New", 10f, FontStyle.Regular);

		/// <summary>
		/// Fills the three shared lookup tables once, before any instance or static member is used.
		/// ParseLine looks a part up by exact dictionary key with the default case-sensitive
		/// comparer. Dictionary.Add throws on a duplicate key, so listing a word twice here would
		/// make the type initializer fail and leave every view of this class unusable.
		/// </summary>
		static CodeSampleBaseView()
		{
			// Every C# keyword gets blue text and its own new 10-point regular font. Only the
			// words listed here are coloured, so a keyword such as return in a sample stays black.
			m_CSKeywords.Add("public", new HighlightSettings("public",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("void",	new HighlightSettings("void",	Color.Blue,	new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("using",	new HighlightSettings("using",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("static",	new HighlightSettings("static", Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("namespace",new HighlightSettings("namespace",Color.Blue,new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("class",	new HighlightSettings("class",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("if",		new HighlightSettings("if",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("else",	new HighlightSettings("else",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			// Type keywords such as double and int sit in this language table rather than in
			// m_NETClasses, so the VB.NET tab colours them only when VB.NET spellings like Double
			// are used.
			m_CSKeywords.Add("double",	new HighlightSettings("double", Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("int",		new HighlightSettings("int",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("new",		new HighlightSettings("new",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("false",	new HighlightSettings("false",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("true",	new HighlightSettings("true",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("foreach",	new HighlightSettings("foreach",Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("bool",	new HighlightSettings("bool",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("typeof",	new HighlightSettings("typeof", Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("switch",	new HighlightSettings("switch", Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("case",	new HighlightSettings("case",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_CSKeywords.Add("break",	new HighlightSettings("break",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));

			// VB.NET keywords are keyed with their usual capitalisation. Because lookups are
			// case-sensitive, a sample that writes public in lowercase shows it in black on the
			// VB.NET tab.
			m_VBKeywords.Add("Public",	new HighlightSettings("Public",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Sub",		new HighlightSettings("Sub",		Color.Blue,	new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Function",new HighlightSettings("Function",	Color.Blue,	new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Shared",	new HighlightSettings("Shared",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Class",	new HighlightSettings("Class",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Namespace",new HighlightSettings("Namespace",	Color.Blue,	new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Double",	new HighlightSettings("Double",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Integer",	new HighlightSettings("Integer",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("New",		new HighlightSettings("New",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("False",	new HighlightSettings("False",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("True",	new HighlightSettings("True",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			// End is matched as a single part, so both words of End Sub are coloured: Sub has its
			// own entry and the space between them is split out.
			m_VBKeywords.Add("End",		new HighlightSettings("End",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Dim",		new HighlightSettings("Dim",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("As",		new HighlightSettings("As",			Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Imports",	new HighlightSettings("Imports",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("If",		new HighlightSettings("End",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Else",	new HighlightSettings("Else",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Then",	new HighlightSettings("Then",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Not",		new HighlightSettings("Not",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Is",		new HighlightSettings("Is",			Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Nothing",	new HighlightSettings("Nothing",	Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("For",		new HighlightSettings("For",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Each",	new HighlightSettings("Each",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Next",	new HighlightSettings("Next",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Of",		new HighlightSettings("Of",			Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("ByVal",	new HighlightSettings("ByVal",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("ByRef",	new HighlightSettings("ByRef",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Select",	new HighlightSettings("Select",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));
			m_VBKeywords.Add("Case",	new HighlightSettings("Case",		Color.Blue, new Font("Courier New", 10f, FontStyle.Regular)));

			// Type names from the chart library and the framework share the colour RGB(43, 145,
			// 175) in both tabs. ParseLine checks this table only after the language table misses.
			m_NETClasses.Add("ChartControl",			new HighlightSettings("ChartControl",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("IChartDataSource",		new HighlightSettings("IChartDataSource",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("ArrayDataSource",			new HighlightSettings("ArrayDataSource",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DataOrientation",			new HighlightSettings("DataOrientation",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("XmlDocument",				new HighlightSettings("XmlDocument",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("XmlDataSource",			new HighlightSettings("XmlDataSource",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Stream",					new HighlightSettings("Stream",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("ResourceLoader",			new HighlightSettings("ResourceLoader",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DataTable",				new HighlightSettings("DataTable",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DataView",				new HighlightSettings("DataView",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DataViewRowState",		new HighlightSettings("DataViewRowState",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DataColumn",				new HighlightSettings("DataColumn",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			// The splitter does not break on angle brackets, so a generic type arrives as one
			// part. This entry therefore matches only the exact text List<DataColumn>, while
			// List<string> stays black.
			m_NETClasses.Add("List<DataColumn>",		new HighlightSettings("List<DataColumn>",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DataTableDataSource",		new HighlightSettings("DataTableDataSource",	Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DateTime",				new HighlightSettings("DateTime",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Frame",					new HighlightSettings("Frame",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Band",					new HighlightSettings("Band",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("GradientType",			new HighlightSettings("GradientType",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("LayoutBaseView",			new HighlightSettings("LayoutBaseView",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("ChartUtility",			new HighlightSettings("ChartUtility",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Titles",					new HighlightSettings("Titles",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Title",					new HighlightSettings("Title",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("TitlesDocking",			new HighlightSettings("TitlesDocking",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Legend",					new HighlightSettings("Legend",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("LegendPlacement",			new HighlightSettings("LegendPlacement",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("BorderType",				new HighlightSettings("BorderType",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Fill",					new HighlightSettings("Fill",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("PlotArea",				new HighlightSettings("PlotArea",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Dimension",				new HighlightSettings("Dimension",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("DimensionDirection",		new HighlightSettings("DimensionDirection",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Annotation",				new HighlightSettings("Annotation",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Area",					new HighlightSettings("Area",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Bubble",					new HighlightSettings("Bubble",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("CircularGuage",			new HighlightSettings("CircularGuage",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Doughnut",				new HighlightSettings("Doughnut",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("FinancialBar",			new HighlightSettings("FinancialBar",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Funnel",					new HighlightSettings("Funnel",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("JapaneseCandlestick",		new HighlightSettings("JapaneseCandlestick",	Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Kagi",					new HighlightSettings("Kagi",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Line",					new HighlightSettings("Line",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Pie",						new HighlightSettings("Pie",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Pie3D",					new HighlightSettings("Pie3D",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Pyramid3D",				new HighlightSettings("Pyramid3D",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Renko",					new HighlightSettings("Renko",					Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("StepLine",				new HighlightSettings("StepLine",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Lighting",				new HighlightSettings("Lighting",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Transformation",			new HighlightSettings("Transformation",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("Parameters3D",			new HighlightSettings("Parameters3D",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("CoordinatePlane",			new HighlightSettings("CoordinatePlane",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("ChartLayoutForm",			new HighlightSettings("ChartLayoutForm",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("OpenFileDialog",			new HighlightSettings("OpenFileDialog",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("FrameView",				new HighlightSettings("FrameView",				Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("BaseLayoutComponent",		new HighlightSettings("BaseLayoutComponent",	Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("RegionLayoutForm",		new HighlightSettings("RegionLayoutForm",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("FormBorderStyle",			new HighlightSettings("FormBorderStyle",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("FormStartPosition",		new HighlightSettings("FormStartPosition",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("UserControl",				new HighlightSettings("UserControl",			Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
			m_NETClasses.Add("ResourceManager",			new HighlightSettings("ResourceManager",		Color.FromArgb(43, 145, 175), new Font("Courier New", 10f, FontStyle.Regular)));
		}

		/// <summary>
		/// Represents a highlight settings for line parser.
		/// </summary>
		internal class HighlightSettings
		{
			/// <summary>
			/// Text of the entry. ParseLine finds entries by dictionary key and reads only Color
			/// and Font, so this value does not affect colouring.
			/// </summary>
			private string m_sKeyword;
			private Color m_Color;
			private Font m_Font;

			/// <summary>
			/// Stores the three values as given with no checks; the Font object itself is kept, not
			/// copied, so entries created in the static constructor hold their fonts for as long as
			/// the tables exist.
			/// </summary>
			public HighlightSettings(string asKeyword, Color aoColor, Font aoFont)
			{
				this.m_sKeyword = asKeyword;
				this.m_Color = aoColor;
				this.m_Font = aoFont;
			}

			/// <summary>
			/// Gets keyword.
			/// </summary>
			public string Keyword
			{
				get { return m_sKeyword; }
			}

			/// <summary>
			/// Gets color.
			/// </summary>
			public Color Color
			{
				get { return m_Color; }
			}

			/// <summary>
			/// Gets font.
			/// </summary>
			public Font Font
			{
				get { return m_Font; }
			}
		}

		/// <summary>
		/// Series number.
		/// </summary>
		private int m_iSeriesNumber = - 1;
		/// <summary>
		/// Lighting number.
		/// </summary>
		private int m_iLighting = - 1;
		/// <summary>
		/// Layout number.
		/// </summary>
		private int m_iLayout = -1;

		/// <summary>
		/// True - if code view sample changed. False - othewise.
		/// </summary>
		private bool m_bIsCodeSampleLoaded;
		/// <summary>
		/// True - if C# sample changed. False - othewise.
		/// </summary>
		private bool m_bIsCSCodeSampleLoaded;
		/// <summary>
		/// True - if VB.NET sample changed. False - othewise.
		/// </summary>
		private bool m_bIsVBCodeSampleLoaded;

		/// <summary>
		/// Initializes a new instance of the CodeSampleBaseView class.
		/// </summary>
		public CodeSampleBaseView()
		{
			// Designer setup must run first, because it creates tcSample and adds it to tscMain's
			// content panel; the panel visibility flags set after it override the values the
			// designer left.
			this.InitializeComponent();
			tscMain.TopToolStripPanelVisible = true;
			// The right panel stays hidden here. ShowView turns it on only when the view data has
			// a Layout attribute and toolbar items are about to be added.
			tscMain.RightToolStripPanelVisible = false;
			tscMain.BottomToolStripPanelVisible = true;
		}

		/// <summary>
		/// Initialization of view.
		/// </summary>
		/// <param name="axElement">Design element</param>
		/// <param name="aoTreeNode">Tree node</param>
		/// <param name="abFromRefresh">Shows if task is cell from schedule refresh</param>
		public override void InitiateView( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh )
		{
			// Base initialisation runs before this override reads mxViewData or adds to
			// m_ImageList.
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );

			//Add image with name, if exists.
			if (mxViewData.HasAttribute("Image"))
			{
				// An Image attribute names a bitmap resource. GetImageByName tries the demo's
				// resources first, then the chart assembly's; when neither has it, the null result
				// is not added, so m_ImageList never receives a null here.
				Bitmap image = GetImageByName(mxViewData.GetAttribute("Image"));
				if (image != null)
				{
					m_ImageList.Add(image);
				}
			}
		}

		/// <summary>
		/// Shows the view.
		/// </summary>
		/// <param name="axElement">Design element</param>
		/// <param name="aoTreeNode">Tree node</param>
		/// <param name="abFromRefresh">True if from refresh</param>
		public override void ShowView( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh )
		{
			// Base behaviour runs first; everything after it adjusts the main form's shared chart
			// and panels for this sample.
			base.ShowView( axElement, aoTreeNode, abFromRefresh );
			// Uncollapses the second panel of the main form's split container for every code
			// sample view.
			m_MainForm.scChart.Panel2Collapsed = false;
			// The chart's context menu is switched off by default; only the Annotations and
			// ContextMenu layouts switch it back on below.
			m_MainForm.m_ChartControl.ContextMenuEnabled = false;
			// The attribute is compared with bool.TrueString exactly, so only the text True hides
			// the top toolbar panel; true, TRUE or 1 leave it visible.
			if (mxViewData.GetAttribute("HideToolbar") == bool.TrueString)
			{
				m_MainForm.tscMain.TopToolStripPanelVisible = false;
			}
			else
			{
				m_MainForm.tscMain.TopToolStripPanelVisible = true;
			}
			// The bottom tool strip panel is hidden for every code sample view, whatever the
			// attributes say.
			m_MainForm.tscMain.BottomToolStripPanelVisible = false;

			//Suspend chart layout for optimization purposes
			m_MainForm.m_ChartControl.SuspendChartLayout();
			
			// Same exact True comparison as above. When it matches, chart index 1 is loaded from
			// GetDataSource(1); RedrawChart removes chart 1 whenever this attribute is not True.
			if (mxViewData.GetAttribute("SecondChart") == bool.TrueString)
			{
				//Create new chart to second area
				IChartDataSource dataSource = GetDataSource(1);
				m_MainForm.m_ChartControl.Charts[ 1 ].LoadData( dataSource, false, true );
				//Load chart type
				ChartType chartType = ChartType.Line;
				if (mxViewData.HasAttribute("SecondChartType"))
				{
					// Line is the fallback type. Enum.Parse is case-sensitive and throws on
					// unknown text, and the empty catch swallows that, so SecondChartType Bar
					// gives Bar while bar or Foo leaves Line.
					chartType = ChartType.Line;
					try
					{
						chartType = (ChartType) Enum.Parse(typeof(ChartType), mxViewData.GetAttribute("SecondChartType"));
					}
					catch
					{
					}
					// The type is assigned only when SecondChartType is present; without that
					// attribute, the second chart keeps whatever type it already had.
					m_MainForm.m_ChartControl.Charts[1].Layout.Type = chartType;
				}
				// Each ThemeList/Theme element's File attribute is passed to LoadTheme in document
				// order. Here this happens only for two-chart samples; RedrawChart applies the
				// same list again for every sample.
				XmlNodeList nlThemes = mxViewData.SelectNodes("ThemeList/Theme");
				foreach (XmlElement xThemeData in nlThemes)
				{
					m_MainForm.m_ChartControl.LoadTheme(xThemeData.GetAttribute("File"));
				}
			}

			//Load description and left side view.
			if (!this.m_bIsCodeSampleLoaded)
			{
				// This block runs only on the first ShowView of this instance. The flag set at its
				// end stops later calls from reloading the text and from adding duplicate toolbar
				// items.
				this.rtbDescription.Clear();
				string sGroup = this.mxViewData.GetAttribute( "Group" );
				// The Group attribute selects the file name. For example, Group Legend loads Code
				// Samples\Description\Legend.rtf, and the same value names the C# and VB.NET files
				// loaded later in tcSample_SelectedIndexChanged.
				Stream oRTFStream = ResourceLoader.GetFileStream( string.Format( @"Code Samples\Description\{0}.rtf", sGroup ), true );
				// RichText stream type means the stream must hold RTF content; plain text in the
				// resource would not load as formatted text.
				this.rtbDescription.LoadFile( oRTFStream, RichTextBoxStreamType.RichText );
				oRTFStream.Close();

				// Without a Layout attribute, no toolbar items are created and the right tool
				// strip panel stays hidden.
				if ( this.mxViewData.HasAttribute( "Layout" ) )
				{
					// Toolbar layout is suspended while items are added and resumed after the
					// switch, so the strip is arranged once rather than after each Add.
					this.tsProperties.SuspendLayout();
					this.tscMain.RightToolStripPanelVisible = true;
					// Each case adds items whose Tag string is a key handled by
					// ShowViewByLayoutDataName. An unknown Layout value adds nothing but still
					// leaves the right panel visible.
					switch ( this.mxViewData.GetAttribute( "Layout" ) )
					{
						case "Frame":
							this.CreateFrameToolbar();
							break;
						case "Titles":
							this.CreateTitlesToolbar();
							break;
						case "Legend":
							// The arguments are a message key for the label, an image resource key
							// and the Tag key. For example, Legend shows the LegendView text with
							// the LegendLocation image and resolves to chart 0's Legend.
							this.CreateLayoutElementToolbar( "LegendView", "LegendLocation", "Legend" );
							break;
						case "PlotArea":
							this.CreateLayoutElementToolbar( "PlotAreaView", "PlotArea", "PlotArea" );
							break;
						case "Scale":
							this.CreateLayoutElementToolbar( "ScaleView", "Scale", "Scale" );
							break;
						case "Grid":
							this.CreateLayoutElementToolbar( "GridView", "Grid", "Grid" );
							break;
						case "GridBand":
							this.CreateGridBandToolbar();
							break;
						case "ScaleAndGrid":
							this.CreateLayoutElementToolbar( "ScaleAndGridView", "ScaleAndGrid", "ScaleAndGrid" );
							break;
						case "Element":
							this.CreateLayoutElementToolbar( "ElementView", "Element", "Element" );
							break;
						case "ElementLabel":
							this.CreateLayoutElementToolbar( "ElementLabelView", "Label", "ElementLabel" );
							break;
						case "DimensionTitle":
							// The three dimension cases first add a combo box that sets
							// m_DimensionDecoration; until an item is picked, the button that
							// follows resolves to a null object.
							this.CreateDimensionDecorationToolbar( "TitleView", "Title", "DimensionTitle" );
							break;
						case "DimensionLabel":
							this.CreateDimensionDecorationToolbar( "LabelView", "Label", "DimensionLabel" );
							break;
						case "DimensionTooltip":
							this.CreateDimensionDecorationToolbar( "TooltipView", "Tooltip", "DimensionTooltip" );
							break;
						case "SecondYAxisTitle":
							this.CreateLayoutElementToolbar( "TitleView", "Title", "SecondYAxisTitle" );
							break;
						case "SecondYAxisLabel":
							this.CreateLayoutElementToolbar( "LabelView", "Label", "SecondYAxisLabel" );
							break;
						case "DataGrid":
							this.CreateLayoutElementToolbar( "DataGridView", "DataGrid", "DataGrid" );
							// DataGrid adds three buttons, resolving to the grid itself, its Style
							// and its HeaderStyle.
							this.CreateLayoutElementToolbar( "StyleView", "Style", "DataGridStyle" );
							this.CreateLayoutElementToolbar( "HeaderStyleView", "Style", "DataGridHeaderStyle" );
							break;
						case "CombinationChart":
							// CombinationChart adds a series picker whose index the Series button
							// reads when clicked.
							this.CreateDimensionPropertiesToolbar();
							break;
						case "Annotations":
							// Annotations adds the button that creates a new annotation on each
							// click, and then switches the context menu back on.
							this.CreateAnnotationListToolbar();
							//right button menu needs
							m_MainForm.m_ChartControl.ContextMenuEnabled = true;
							break;
						case "Area":
							this.CreateLayoutElementToolbar( "AreaView", "Area", "Area" );
							break;
						case "Bubble":
							this.CreateLayoutElementToolbar( "BubbleView", "Bubble", "Bubble" );
							break;
						case "CircularGauge":
							this.CreateLayoutElementToolbar( "CircularGaugeView", "CircularGauge", "CircularGauge" );
							break;
						case "Doughnut":
							this.CreateLayoutElementToolbar( "DoughnutView", "Doughnut", "Doughnut" );
							break;
						case "FinancialBar":
							this.CreateLayoutElementToolbar( "FinancialBarView", "FinancialBar", "FinancialBar" );
							break;
						case "Funnel":
							this.CreateLayoutElementToolbar( "FunnelView", "Funnel", "Funnel" );
							break;
						case "JapaneseCandlestick":
							this.CreateLayoutElementToolbar( "JapaneseCandlestickView", "JapaneseCandlestick", "JapaneseCandlestick" );
							// Candlestick and Renko each add two extra buttons for their white and
							// black Fill objects after the main element button.
							this.CreateLayoutElementToolbar( "WhiteFillView", "Fill", "JapaneseCandlestickWhite" );
							this.CreateLayoutElementToolbar( "BlackFillView", "Fill", "JapaneseCandlestickBlack" );
							break;
						case "Kagi":
							this.CreateLayoutElementToolbar( "KagiView", "Kagi", "Kagi" );
							break;
						case "Line":
							this.CreateLayoutElementToolbar( "LineView", "Line", "Line" );
							break;
						case "Pie":
							this.CreateLayoutElementToolbar( "PieView", "Pie", "Pie" );
							break;
						case "Pie3D":
							this.CreateLayoutElementToolbar( "Pie3DView", "Pie3D", "Pie3D" );
							break;
						case "Pyramid":
							this.CreateLayoutElementToolbar( "PyramidView", "Pyramid", "Pyramid" );
							break;
						case "Pyramid3D":
							this.CreateLayoutElementToolbar( "Pyramid3DView", "Pyramid3D", "Pyramid3D" );
							break;
						case "Renko":
							this.CreateLayoutElementToolbar( "RenkoView", "Renko", "Renko" );
							this.CreateLayoutElementToolbar( "WhiteFillView", "Fill", "RenkoWhite" );
							this.CreateLayoutElementToolbar( "BlackFillView", "Fill", "RenkoBlack" );
							break;
						case "StepLine":
							this.CreateLayoutElementToolbar( "StepLineView", "StepLine", "StepLine" );
							break;
						case "AntiAliasing":
							// AntiAliasing shows the Parameters3D view of chart 0 rather than an
							// element of its own.
							this.CreateLayoutElementToolbar( "Parameters3DView", "Parameters3D", "Parameters3D" );
							break;
						case "Lightings":
							// Lightings adds a lighting picker; its Lighting button resolves to
							// nothing until a lighting is chosen.
							this.CreateLightingsToolbar();
							break;
						case "Transformation":
							this.CreateLayoutElementToolbar( "TransformationView", "Transformation", "Transformation" );
							break;
						case "CoordinatePlane":
							this.CreateLayoutElementToolbar( "CoordinatePlaneView", "CoordinatePlane", "CoordinatePlane" );
							break;
						case "Layout":
							// Layout adds a chart picker; with no pick, its button falls back to
							// chart 0's layout.
							this.CreateLayoutToolbar();
							break;
						case "UsingThemes":
							// UsingThemes adds only theme drop-downs (frames, then category and
							// value bands); their items load XML themes instead of opening a
							// property view.
							this.CreateSelectFrameButton();
							this.CreateGridBandToolbar();
							break;
						case "ChartLayoutViews":
							// ChartLayoutViews puts seven layout targets into one drop-down; each
							// item goes through the same tag mapping as the buttons.
							this.CreateChartLayoutViewsToolbar();
							break;
						case "ContextMenu":
							// ContextMenu adds no toolbar items; it only undoes the switch-off
							// made at the top of this method.
							m_MainForm.m_ChartControl.ContextMenuEnabled = true;
							break;
						case "DataSourceDataView":
							// DataSourceDataView adds the left and right buttons that page the
							// DataView source in 50-row windows.
							this.CreateShiftDataToolbar();
							break;
					}
					// Passing true makes the strip carry out the layout deferred since
					// SuspendLayout, now that all items are present.
					this.tsProperties.ResumeLayout( true );
				}
				// The flag is set even when there was no Layout attribute, so the description file
				// is read only once per instance either way.
				this.m_bIsCodeSampleLoaded = true;
			}

			//Special properties
			//ScaleMax
			if ( this.mxViewData.HasAttribute( "ScaleMax" ) )
			{
				// ScaleMax and ScaleMin act on chart 0 only and are applied on every ShowView, not
				// just the first. The second argument to GetDouble is 30 for the maximum and 0 for
				// the minimum.
				m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ScaleAndGrid.Scale.Max =
					ResourceLoader.GetDouble( this.mxViewData.GetAttribute( "ScaleMax" ), 30 );
			}
			//ScaleMin
			if ( this.mxViewData.HasAttribute( "ScaleMin" ) )
			{
				m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ScaleAndGrid.Scale.Min =
					ResourceLoader.GetDouble( this.mxViewData.GetAttribute( "ScaleMin" ), 0 );
			}

			// The handler is attached each time ShowView runs with AllowDrillDown exactly True;
			// DisposeView detaches it.
			if ( this.mxViewData.GetAttribute( "AllowDrillDown" ) == bool.TrueString )
			{
				// ChartControl_DrillDown reloads chart 0 and assigns it a random type, so drilling
				// down changes the displayed chart.
				m_MainForm.m_ChartControl.DrillDown += new DrillDownDelegate( ChartControl_DrillDown );
			}

			//ResumeChartLayout and Draw
			m_MainForm.m_ChartControl.ResumeChartLayout(false);
		}

		/// <summary>
		/// Disposes current view.
		/// </summary>
		public override void DisposeView()
		{
			// A new delegate for the same method and target compares equal to the one added, so
			// this removes it. Removing a delegate that was never added leaves the event
			// unchanged, so this runs whether or not AllowDrillDown was set.
			m_MainForm.m_ChartControl.DrillDown -= new DrillDownDelegate( ChartControl_DrillDown );
			
			base.DisposeView();
		}

		/// <summary>
		/// Gets a name of tree view node.
		/// </summary>
		public override string ViewName
		{
			get
			{
				// The Name attribute is a resource key looked up in the demo's messages first,
				// then in the chart assembly's when the result is null or empty.
				// ResourceManager.GetString returns null for a missing key, so a name found in
				// neither gives null.
				string sName = Resources.Messages.ResourceManager.GetString(this.mxViewData.GetAttribute("Name"));
                if (string.IsNullOrEmpty(sName))
                {
                    // A new ResourceManager is built on each fallback read of this property;
                    // nothing is cached between calls.
                    ResourceManager resourceManager = new ResourceManager("Cylarel.Chart.Resources.Messages", typeof(ChartControl).Assembly);
                    sName = resourceManager.GetString( this.mxViewData.GetAttribute("Name"));
                }
                return sName;
			}
		}

        /// <summary>
        /// Gets image.
        /// </summary>
        private Bitmap GetImageByName(string asImageName) {
            // The name is tried in the demo's resources first, then in the chart assembly's. The
            // casts require any object found to be a Bitmap, and null is returned when neither set
            // holds the name.
            Bitmap image = (Bitmap)Properties.Resources.ResourceManager.GetObject(asImageName);
            if(image == null) {
                System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(
                    "Cylarel.Chart.Properties.Resources",
                    typeof(ChartControl).Assembly);
                image = (Bitmap)resourceManager.GetObject(asImageName);
            }
            return image;
        }
		#region Code view methods and data

		/// <summary>
		/// Parse all kys of code line.
		/// </summary>
		/// <param name="artbSample">Route text box to apply code line.</param>
		/// <param name="asCodeLine">Line of code to parse.</param>
		/// <param name="aoKeywords">Languages keywords list.</param>
		/// <param name="asEndLineComment">End line comment, specific to language parsed.</param>
		private void ParseLine( RichTextBox artbSample, string asCodeLine,
			Dictionary<string, HighlightSettings> aoKeywords, string asEndLineComment)
		{
			// Regex.Split with a capturing group keeps the separators, so joining the parts gives
			// back the line. For example, new Pie(); splits into new, space, Pie, (, empty, ),
			// empty, ; and a final empty part.
			string[] lineParts = m_SyntaxRegex.Split( asCodeLine );

			// Once a comment part is found, this flag freezes colour and font for the rest of the
			// line, so keywords after // stay green.
			bool isSetLine = false;

			foreach ( string soLine in lineParts )
			{
				if ( !isSetLine )
				{
					// Doc comment markers are checked before the end-of-line marker, because ///
					// also starts with // and ''' also starts with '. Swapping the checks would
					// colour doc comments green instead of gray.
					if ( soLine.StartsWith( "///" ) || soLine.StartsWith( "'''" ) ) //Check the comments.
					{
						artbSample.SelectionColor = Color.Gray;
						artbSample.SelectionFont = m_RegularFont;
						isSetLine = true;
					}
					else if ( soLine.StartsWith( asEndLineComment ) ) //Check the end of line comments.
					{
						artbSample.SelectionColor =  Color.Green;
						artbSample.SelectionFont = m_RegularFont;
						isSetLine = true;
					}
					else if ( aoKeywords.ContainsKey( soLine ) ) //Check the language keywords.
					{	
						// The language table is checked before the type table, so a word listed in
						// both would take the language colour.
						HighlightSettings oHighlightSettings = aoKeywords[ soLine ];

						artbSample.SelectionColor = oHighlightSettings.Color;
						artbSample.SelectionFont = oHighlightSettings.Font;
					}
					else if ( m_NETClasses.ContainsKey( soLine ) ) //Check the .NET names.
					{
						HighlightSettings oHighlightSettings = m_NETClasses[ soLine ];

						artbSample.SelectionColor = oHighlightSettings.Color;
						artbSample.SelectionFont = oHighlightSettings.Font;
					}
					else //Otherwise, parse the part of line as is.
					{
						// Everything else, including separators and empty parts, is reset to black
						// in the regular font so the previous part's colour does not carry over.
						artbSample.SelectionColor = Color.Black;
						artbSample.SelectionFont = m_RegularFont;
					}
				}

				// With no selection, setting SelectedText inserts at the caret using the
				// SelectionColor and SelectionFont just set, then moves the caret past the insert,
				// so the parts are appended in order.
				artbSample.SelectedText = soLine;

			}

			// Each source line ends with a newline written in whatever colour the last part left,
			// so the box shows one line per file line.
			artbSample.SelectedText = "\n";
		}

		/// <summary>
		/// Code sample tab control selected index changed.
		/// </summary>
		/// <param name="sender">The object that raises this event.</param>
		/// <param name="e">Event data.</param>
		private void tcSample_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Each language tab is loaded at most once per instance, on its first selection.
			// Selecting Description or a tab already loaded does nothing.
			string sGroup = this.mxViewData.GetAttribute( "Group" );

			if ( this.tcSample.SelectedTab == this.tpCSharp && !this.m_bIsCSCodeSampleLoaded )
			{
				//Clear the text box.
				this.rtbCSharp.Clear();

				// Same Group naming as the description. For example, Group Legend reads Code
				// Samples\CSharp\Legend.cs.
				Stream oFileStream = ResourceLoader.GetFileStream( string.Format( @"Code Samples\CSharp\{0}.cs", sGroup ), true );

				StreamReader oStreamReader = new StreamReader( oFileStream );

				//Get all code lines.
				List<string> listCodeLines = new List<string>();

				// ReadLine strips the line terminator and returns null at end of stream, which
				// ends the loop; ParseLine adds its own newline for each line.
				string sLine = oStreamReader.ReadLine();

				while ( sLine != null )
				{
					listCodeLines.Add( sLine );
					sLine = oStreamReader.ReadLine();
				}

				// All lines are read into the list before any formatting, so the stream is closed
				// before the rich text box is filled.
				oFileStream.Close();

				//Parse each line and build rich text box with highlighting.
				foreach ( string sItem in listCodeLines )
				{
					// // marks an end-of-line comment for C#; any part starting with it turns the
					// rest of that line green.
					this.ParseLine( this.rtbCSharp, sItem, m_CSKeywords, "//" );
				}

				// Set only after every line is written, so a later selection of this tab skips
				// reloading.
				this.m_bIsCSCodeSampleLoaded = true;
			}
			else if ( this.tcSample.SelectedTab == this.tpVBNET && !this.m_bIsVBCodeSampleLoaded )
			{
				//Clear the text box.
				this.rtbVBNET.Clear();

				// The VB.NET file comes from the VisualBasic folder with the .vb extension, using
				// the same Group name.
				Stream oFileStream = ResourceLoader.GetFileStream( string.Format( @"Code Samples\VisualBasic\{0}.vb", sGroup ), true );

				StreamReader oStreamReader = new StreamReader( oFileStream );

				//Get all code lines.
				List<string> listCodeLines = new List<string>();

				string sLine = oStreamReader.ReadLine();

				while ( sLine != null )
				{
					listCodeLines.Add( sLine );
					sLine = oStreamReader.ReadLine();
				}

				oFileStream.Close();

				//Parse each line and build rich text box with highlighting.
				foreach ( string sItem in listCodeLines )
				{
					// An apostrophe marks a VB.NET comment, so any part starting with ' turns the
					// rest of the line green.
					this.ParseLine( this.rtbVBNET, sItem, m_VBKeywords, "'" );
				}

				// Marks the VB.NET tab as filled, independently of the C# tab.
				this.m_bIsVBCodeSampleLoaded = true;
			}
		}
		#endregion
		#region Left side toolbar methods and data

		/// <summary>
		/// Click item handler for all layout buttons.
		/// </summary>
		/// <param name="sender">Button clicked.</param>
		/// <param name="args">Event data.</param>
		private void LayoutClick( object sender, EventArgs args )
		{
			// The casts rely on every button wired to this handler being a ToolStripButton built
			// with a string Tag, as the Frame, Titles and element toolbar methods do.
			ToolStripButton oButton = (ToolStripButton) sender;
			string sData = (string) oButton.Tag;
			this.ShowViewByLayoutDataName(sData);
		}

		/// <summary>
		/// Maps a tag key to the layout object to edit and passes it to ChartUtility.GetViewByData
		/// and ShowLayoutView. An unlisted key, or a guarded case whose choice is missing, leaves
		/// the object null and still reaches both calls.
		/// </summary>
		private void ShowViewByLayoutDataName(string asLayoutDataName)
		{
			BaseLayoutComponent oSelectedObject = null;
			switch ( asLayoutDataName )
			{
				case "Frame":
					// Frame, Titles, Footers and Title come from Charts.ComponentLayout, shared by
					// the whole control; the other keys use chart 0's Layout unless the Layout
					// case picks another chart.
					oSelectedObject = m_MainForm.m_ChartControl.Charts.ComponentLayout.Frame;
					break;
				case "Titles":
					oSelectedObject = m_MainForm.m_ChartControl.Charts.ComponentLayout.Titles;
					break;
				case "Footers":
					oSelectedObject = m_MainForm.m_ChartControl.Charts.ComponentLayout.Footers;
					break;
				case "Title":
					// Title edits only the first entry of the Titles collection.
					oSelectedObject = m_MainForm.m_ChartControl.Charts.ComponentLayout.Titles[ 0 ];
					break;
				case "Legend":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Legend;
					break;
				case "PlotArea":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.PlotArea;
					break;
				case "Scale":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ScaleAndGrid.Scale;
					break;
				case "Grid":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ScaleAndGrid.Grid;
					break;
				case "ScaleAndGrid":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ScaleAndGrid;
					break;
				case "Element":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Element;
					break;
				case "ElementLabel":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Element.ElementLabel;
					break;
				case "DimensionTitle":
					// The three dimension keys depend on m_DimensionDecoration, which is set only
					// by DimensionList_SelectedIndexChanged. Before the user picks a dimension it
					// is null, and the case ends with no object.
					if ( this.m_DimensionDecoration == null )
					{
						break;
					}
					oSelectedObject = this.m_DimensionDecoration.Title;
					break;
				case "DimensionLabel":
					if ( this.m_DimensionDecoration == null )
					{
						break;
					}
					oSelectedObject = this.m_DimensionDecoration.Label;
					break;
				case "DimensionTooltip":
					if ( this.m_DimensionDecoration == null )
					{
						break;
					}
					oSelectedObject = this.m_DimensionDecoration.Tooltip;
					if ( oSelectedObject == null )
					{
						this.m_DimensionDecoration.Tooltip.Format = "{0}";
						oSelectedObject = this.m_DimensionDecoration.Tooltip;
					}
					break;
				case "SecondYAxisTitle":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.SecondYAxis.Title;
					break;
				case "SecondYAxisLabel":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.SecondYAxis.Label;
					break;
				case "DataGrid":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.DataGrid;
					break;
				case "DataGridStyle":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.DataGrid.Style;
					break;
				case "DataGridHeaderStyle":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.DataGrid.HeaderStyle;
					break;
				case "Series":
					// m_iSeriesNumber starts at -1 and takes the combo's SelectedIndex. Picking
					// the third series sets 2, and this resolves SeriesList[2].
					if ( this.m_iSeriesNumber <= -1 )
					{
						break;
					}
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.SeriesList[ this.m_iSeriesNumber ];
					break;
				case "Area":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Area;
					break;
				case "Bubble":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Bubble;
					break;
				case "CircularGauge":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.CircularGauge;
					break;
				case "Doughnut":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Doughnut;
					break;
				case "FinancialBar":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.FinancialBar;
					break;
				case "Funnel":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Funnel;
					break;
				case "JapaneseCandlestick":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.JapaneseCandlestick;
					break;
				case "JapaneseCandlestickWhite":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.JapaneseCandlestick.WhiteFill;
					break;
				case "JapaneseCandlestickBlack":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.JapaneseCandlestick.BlackFill;
					break;
				case "Kagi":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Kagi;
					break;
				case "Line":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Line;
					break;
				case "Pie":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Pie;
					break;
				case "Pie3D":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Pie3D;
					break;
				case "Pyramid":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Pyramid;
					break;
				case "Pyramid3D":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Pyramid3D;
					break;
				case "Renko":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Renko;
					break;
				case "RenkoWhite":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Renko.WhiteFill;
					break;
				case "RenkoBlack":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.Renko.BlackFill;
					break;
				case "StepLine":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.ChartSpecific.StepLine;
					break;
				case "Parameters3D":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Parameters3D;
					break;
				case "Lighting":
					// Same pattern for lightings: -1 means no choice, otherwise the index selects
					// an entry of chart 0's LightingList.
					if ( this.m_iLighting <= -1 )
					{
						break;
					}
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Parameters3D.LightingList[ this.m_iLighting ];
					break;
				case "Transformation":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Parameters3D.Transformation;
					break;
				case "CoordinatePlane":
					oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Parameters3D.CoordinatePlane;
					break;
				case "Layout":
					// Picking Layout 2 in the combo sets m_iLayout to 1 and resolves
					// Charts[1].Layout; with no pick, chart 0 is used.
					if ( this.m_iLayout > -1 )
					{
						oSelectedObject = m_MainForm.m_ChartControl.Charts[ this.m_iLayout ].Layout;
					}
					else
					{
						oSelectedObject = m_MainForm.m_ChartControl.Charts[ 0 ].Layout;
					}
					break;
			}

			// Both calls receive the object chosen above, which may be null for unlisted keys or
			// unmade choices.
			LayoutBaseView oLayoutBaseView = ChartUtility.GetViewByData( oSelectedObject );
			this.ShowLayoutView( oLayoutBaseView, oSelectedObject );
		}

		/// <summary>
		/// The menu item's Tag holds the theme path. The explicit Draw repaints the chart after the
		/// theme is applied.
		/// </summary>
		private void LoadThemFromMenuItem( object sender, EventArgs args )
		{
			ToolStripMenuItem oButton = (ToolStripMenuItem) sender;
			m_MainForm.m_ChartControl.LoadTheme( (string) oButton.Tag );
			m_MainForm.m_ChartControl.Draw();
		}

		/// <summary>
		/// Creates one theme entry per call; clicking it passes asFile to LoadTheme through
		/// LoadThemFromMenuItem, e.g. Frames\ImageFrameBlue.xml.
		/// </summary>
		private void AddThemeToMenuItem( ToolStripDropDownButton atsddButton, string asTitle, string asFile )
		{
			ToolStripMenuItem oMenuItem =
				new ToolStripMenuItem( asTitle, null, new EventHandler( LoadThemFromMenuItem ) );
			oMenuItem.Tag = asFile;
			atsddButton.DropDownItems.Add( oMenuItem );
		}

		private void CreateSelectFrameButton()
		{
			ResourceManager oResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			// The drop-down's label and image come from the demo's own resources, not from the
			// chart assembly.
			ToolStripDropDownButton oButton = new ToolStripDropDownButton( Resources.Messages.LoadFrame, Properties.Resources.ThemeOpen );
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			// Nine entries in a fixed order: seven image frames followed by two programming
			// frames, each tied to an XML file under Frames.
			this.AddThemeToMenuItem( oButton, "Image Frame: Blue", @"Frames\ImageFrameBlue.xml" );
			this.AddThemeToMenuItem( oButton, "Image Frame: Gray", @"Frames\ImageFrameGray.xml" );
			this.AddThemeToMenuItem( oButton, "Image Frame: Ice", @"Frames\ImageFrameIce.xml" );
			this.AddThemeToMenuItem( oButton, "Image Frame: Metal", @"Frames\ImageFrameMetal.xml" );
			this.AddThemeToMenuItem( oButton, "Image Frame: Orange", @"Frames\ImageFrameOrange.xml" );
			this.AddThemeToMenuItem( oButton, "Image Frame: Sea", @"Frames\ImageFrameSea.xml" );
			this.AddThemeToMenuItem( oButton, "Image Frame: Yellow", @"Frames\ImageFrameYellow.xml" );
			this.AddThemeToMenuItem( oButton, "Programming Frame 1", @"Frames\PrgFrame1.xml" );
			this.AddThemeToMenuItem( oButton, "Programming Frame 2", @"Frames\PrgFrame2.xml" );
			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// The frame theme drop-down is added before the Frame button, so the strip shows them in
		/// that order.
		/// </summary>
		private void CreateFrameToolbar()
		{
			ResourceManager oResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			this.CreateSelectFrameButton();
			// The Border image comes from the chart assembly's resources, while the label comes
			// from the demo's messages.
			ToolStripButton oButton = new ToolStripButton( Resources.Messages.Frame,
				(Image) oResourceManager.GetObject( "Border" ), this.LayoutClick );
			oButton.ToolTipText = Resources.Messages.Frame;
			oButton.Tag = "Frame";
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// Adds three buttons in order, Titles, Footers and Title; the first two share the Titles
		/// image.
		/// </summary>
		private void CreateTitlesToolbar()
		{
			ResourceManager oPropertiesResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			ResourceManager oResourceManager =
				new ResourceManager(
				"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );
			// The button text is the localised TitlesView string, and the tooltip copies it.
			ToolStripButton oButton = new ToolStripButton(
				oResourceManager.GetString( "TitlesView" ), (Image) oPropertiesResourceManager.GetObject( "Titles" ), this.LayoutClick );
			oButton.ToolTipText = oButton.Text;
			oButton.Tag = "Titles";
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );

			oButton = new ToolStripButton( oResourceManager.GetString( "FootersView" ),
					(Image) oPropertiesResourceManager.GetObject( "Titles" ), this.LayoutClick );
			oButton.ToolTipText = oButton.Text;
			oButton.Tag = "Footers";
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );

			oButton = new ToolStripButton( oResourceManager.GetString( "TitleView" ),
					(Image) oPropertiesResourceManager.GetObject( "Title" ), this.LayoutClick );
			oButton.ToolTipText = oButton.Text;
			oButton.Tag = "Title";
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// Builds one property button: the label comes from the chart assembly's messages and the
		/// image from its resources. A missing key gives null, which the Image cast accepts, so a
		/// wrong key shows a button without text or image rather than throwing.
		/// </summary>
		private void CreateLayoutElementToolbar( string asViewName, string asImageName, string asDataType )
		{
			ResourceManager oPropertiesResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			ResourceManager oResourceManager =
				new ResourceManager(
				"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );
			ToolStripButton oButton = new ToolStripButton(
				oResourceManager.GetString( asViewName ), (Image) oPropertiesResourceManager.GetObject( asImageName ), this.LayoutClick );
			oButton.ToolTipText = oButton.Text;
			// The Tag is the key that LayoutClick passes to ShowViewByLayoutDataName, so it must
			// match one of that method's case labels.
			oButton.Tag = asDataType;
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// Adds two theme drop-downs, for category bands and value bands, each with six XML files
		/// under Grid; their items apply the theme and redraw through LoadThemFromMenuItem.
		/// </summary>
		private void CreateGridBandToolbar()
		{
			//Select category grid bands theme
			ResourceManager oResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			ResourceManager oLabelResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );
			ToolStripDropDownButton oButton =
				new ToolStripDropDownButton( oLabelResourceManager.GetString( "CategoryBandsView" ), (Image) oResourceManager.GetObject( "Categories" ) );
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			// Category band entries use CB (or CSB) in their file names; the value band list below
			// mirrors them with VB (or VSB).
			this.AddThemeToMenuItem( oButton, "No Bands", @"Grid\NoCBands.xml" );
			this.AddThemeToMenuItem( oButton, "2 Bands: Gray & Transparent", @"Grid\2CBGrayAndTransparent.xml" );
			this.AddThemeToMenuItem( oButton, "2 Bands: White & Green", @"Grid\2CBWhiteGreen.xml" );
			this.AddThemeToMenuItem( oButton, "3 Bands: Red, Blue, White", @"Grid\3CBRedBlueWhite.xml" );
			this.AddThemeToMenuItem( oButton, "4 Bands: Red, Green, Blue, White", @"Grid\4CBRedGreenBlueWhite.xml" );
			this.AddThemeToMenuItem( oButton, "2 Specific Bands: Red & Green", @"Grid\2CSBRedGreen.xml" );
			this.tsProperties.Items.Add( oButton );

			//Select values grid bands theme
			oButton = new ToolStripDropDownButton( oLabelResourceManager.GetString( "ValueBandsView" ), (Image) oResourceManager.GetObject( "Values" ) );
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.AddThemeToMenuItem( oButton, "No Bands", @"Grid\NoVBands.xml" );
			this.AddThemeToMenuItem( oButton, "2 Bands: Gray & Transparent", @"Grid\2VBGrayAndTransparent.xml" );
			this.AddThemeToMenuItem( oButton, "2 Bands: White & Green", @"Grid\2VBWhiteGreen.xml" );
			this.AddThemeToMenuItem( oButton, "3 Bands: Red, Blue, White", @"Grid\3VBRedBlueWhite.xml" );
			this.AddThemeToMenuItem( oButton, "4 Bands: Red, Green, Blue, White", @"Grid\4VBRedGreenBlueWhite.xml" );
			this.AddThemeToMenuItem( oButton, "2 Specific Bands: Red & Green", @"Grid\2VSBRedGreen.xml" );
			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// Adds a dimension picker followed by the property button. The items are added in the
		/// fixed order series, categories, values, which must match cases 0, 1 and 2 in
		/// DimensionList_SelectedIndexChanged.
		/// </summary>
		private void CreateDimensionDecorationToolbar( string asViewName, string asImageName, string asDataType )
		{
			ResourceManager oPropertiesResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			ResourceManager oResourceManager =
				new ResourceManager(
				"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );
			ToolStripComboBox oDimensionList = new ToolStripComboBox();
			// DropDownList style stops free text, so SelectedIndex is either -1 or one of the
			// three fixed positions.
			oDimensionList.DropDownStyle = ComboBoxStyle.DropDownList;
			oDimensionList.Items.Add( oResourceManager.GetString( "SeriesListView" ) );
			oDimensionList.Items.Add( oResourceManager.GetString( "CategoriesView" ) );
			oDimensionList.Items.Add( oResourceManager.GetString( "ValuesView" ) );
			// The handler only stores the chosen dimension; nothing is shown until the following
			// button is clicked.
			oDimensionList.SelectedIndexChanged += new EventHandler( this.DimensionList_SelectedIndexChanged );
			this.tsProperties.Items.Add( oDimensionList );
			this.CreateLayoutElementToolbar( asViewName, asImageName, asDataType );
		}

		/// <summary>
		/// SeriesList and Categories are each stored both as the dimension list and as the
		/// decoration; Values is stored only as the decoration, leaving m_DimensionList null. Any
		/// other index clears both.
		/// </summary>
		private void DimensionList_SelectedIndexChanged( object sender, EventArgs e )
		{
			ToolStripComboBox oDimensionList = (ToolStripComboBox) sender;
			switch ( oDimensionList.SelectedIndex )
			{
				case 0:
					this.m_DimensionList = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.SeriesList;
					this.m_DimensionDecoration = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.SeriesList;
					break;
				case 1:
					this.m_DimensionList = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Categories;
					this.m_DimensionDecoration = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Categories;
					break;
				case 2:
					this.m_DimensionList = null;
					this.m_DimensionDecoration = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Values;
					break;
				default:
					this.m_DimensionList = null;
					this.m_DimensionDecoration = null;
					break;
			}
		}

		/// <summary>
		/// Adds a series picker filled from chart 0's SeriesList when the toolbar is built,
		/// followed by the Series button.
		/// </summary>
		private void CreateDimensionPropertiesToolbar()
		{
			ResourceManager oResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );

			//Create label and dimension list
			ToolStripLabel oSeriesLabel = new ToolStripLabel( oResourceManager.GetString( "SeriesView" ) );
			this.tsProperties.Items.Add( oSeriesLabel );
			ToolStripComboBox oSeriesList = new ToolStripComboBox();
			oSeriesList.DropDownStyle = ComboBoxStyle.DropDownList;
			// Titles are added in list order, so combo index i matches SeriesList[i] as long as
			// the list is not changed after the toolbar is built.
			foreach ( Dimension oDimension in m_MainForm.m_ChartControl.Charts[ 0 ].Layout.SeriesList )
			{
				oSeriesList.Items.Add( oDimension.Title );
			}
			oSeriesList.SelectedIndexChanged += new EventHandler( this.SeriesList_SelectedIndexChanged );
			this.tsProperties.Items.Add( oSeriesList );

			//Create buttons for position and type
			this.CreateLayoutElementToolbar( "SeriesView", "Series", "Series" );
		}

		/// <summary>
		/// Only the index is stored; the Series case of ShowViewByLayoutDataName reads it when the
		/// button is clicked.
		/// </summary>
		private void SeriesList_SelectedIndexChanged( object sender, EventArgs e )
		{
			ToolStripComboBox oSeriesList = (ToolStripComboBox) sender;
			this.m_iSeriesNumber = oSeriesList.SelectedIndex;
		}
		#endregion
		#region Annotation list toolbar

		private void CreateAnnotationListToolbar()
		{
			ResourceManager oPropertiesResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			ResourceManager oResourceManager =
				new ResourceManager(
				"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );
			// The button label comes from the demo's messages and its image from the chart
			// assembly's Title resource; a click runs AddAnnotationClick.
			ToolStripButton oButton = new ToolStripButton(
				Resources.Messages.AddAnnotation, (Image) oPropertiesResourceManager.GetObject( "Title" ),
				this.AddAnnotationClick );
			oButton.ToolTipText = oButton.Text;
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// Adds a rectangle annotation at pixel point (10, 10) on chart 0. The count is read before
		/// AddAnnotation runs, so with two annotations present the new one is named New Annotation
		/// 3.
		/// </summary>
		private void AddAnnotationClick( object sender, EventArgs e )
		{
			m_MainForm.m_ChartControl.SuspendChartLayout();
			Annotation oAnnotation = m_MainForm.m_ChartControl.Charts[ 0 ].Layout.AnnotationList.AddAnnotation(
				LocationType.Pixels, new System.Windows.Point( 10, 10 ), ShapeType.Rectangle, 5, 5,
				string.Format( "New Annotation {0}", m_MainForm.m_ChartControl.Charts[ 0 ].Layout.AnnotationList.Count + 1 ) );
			// Blue is set on the style brush and yellow on the fill brush, both through
			// System.Windows.Media colours rather than System.Drawing ones.
			oAnnotation.Style.Brush.Color = System.Windows.Media.Colors.Blue;
			Fill oFill = oAnnotation.Style.Fill;
			oFill.Brush.Color = System.Windows.Media.Colors.Yellow;
			// The chart layout suspended at the start is resumed only after the annotation and its
			// colours are all set.
			m_MainForm.m_ChartControl.ResumeChartLayout( true );
		}
		#endregion
		#region Lighting toolbar

		/// <summary>
		/// Adds a lighting picker with one numbered entry per lighting in chart 0's LightingList
		/// when the toolbar is built, then the Lighting button.
		/// </summary>
		private void CreateLightingsToolbar()
		{
			ResourceManager oResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );

			//Create label and dimension list
			ToolStripLabel oLightingLabel = new ToolStripLabel( oResourceManager.GetString( "LightingsView" ) );
			this.tsProperties.Items.Add( oLightingLabel );
			ToolStripComboBox oLightingList = new ToolStripComboBox();
			oLightingList.DropDownStyle = ComboBoxStyle.DropDownList;
			for ( int i = 0; i < m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Parameters3D.LightingList.Count; i++ )
			{
				// With three lightings, the items are the LightingView text followed by 1, 2 and
				// 3; picking the second stores index 1.
				string sItemName = string.Format( "{0} {1}", oResourceManager.GetString( "LightingView" ), i + 1 );
				oLightingList.Items.Add( sItemName );
			}
			oLightingList.SelectedIndexChanged += new EventHandler( this.LightingList_SelectedIndexChanged );
			this.tsProperties.Items.Add( oLightingList );

			//Create buttons for position and type
			this.CreateLayoutElementToolbar( "LightingView", "Lighting", "Lighting" );
		}

		/// <summary>
		/// Stores the index, which the Lighting case of ShowViewByLayoutDataName uses to pick from
		/// LightingList.
		/// </summary>
		private void LightingList_SelectedIndexChanged( object sender, EventArgs e )
		{
			ToolStripComboBox oLightingList = (ToolStripComboBox) sender;
			this.m_iLighting = oLightingList.SelectedIndex;
		}
		#endregion
		#region Layout toolbar

		/// <summary>
		/// Adds a chart picker with one numbered entry per chart in the control, then the Layout
		/// button.
		/// </summary>
		private void CreateLayoutToolbar() {
			ResourceManager oResourceManager =
				new ResourceManager("Cylarel.Chart.Resources.Messages", typeof(ChartControl).Assembly);

			//Create label and dimension list
			ToolStripLabel oLayoutLabel = new ToolStripLabel(oResourceManager.GetString("LayoutView"));
			tsProperties.Items.Add(oLayoutLabel);
			ToolStripComboBox oLayoutList = new ToolStripComboBox();
			oLayoutList.DropDownStyle = ComboBoxStyle.DropDownList;
			// The count is read once, when the toolbar is built; the numbering is 1-based for
			// display, while the stored index stays 0-based.
			for ( int i = 0; i < m_MainForm.m_ChartControl.Charts.Count; i++ )
			{
				string sItemName = string.Format( "{0} {1}", oResourceManager.GetString( "LayoutView" ), i + 1 );
				oLayoutList.Items.Add( sItemName );
			}
			oLayoutList.SelectedIndexChanged += new EventHandler( this.LayoutList_SelectedIndexChanged );
			tsProperties.Items.Add(oLayoutList);

			//Create buttons for position and type
			CreateLayoutElementToolbar( "LayoutView", "Layout", "Layout" );
		}

		/// <summary>
		/// Stores the picked chart index; -1 (no pick) makes the Layout case fall back to chart 0.
		/// </summary>
		private void LayoutList_SelectedIndexChanged( object sender, EventArgs e )
		{
			ToolStripComboBox oLayoutList = (ToolStripComboBox) sender;
			this.m_iLayout = oLayoutList.SelectedIndex;
		}

		#endregion
		#region ChartLayoutViews toolbar

		/// <summary>
		/// A null image name means the menu item has no image; otherwise GetImageByName resolves
		/// it. The Tag holds the mapping key used on click.
		/// </summary>
		private void AddLayoutViewMenuItem(ToolStripDropDownButton atsddButton, string asTitle, string asImageName, string asViewDataName)
		{
			Bitmap image = null;
			if (asImageName != null)
			{
				image = GetImageByName(asImageName);
			}
			ToolStripMenuItem oMenuItem = new ToolStripMenuItem(asTitle, image, new EventHandler(this.ShowLayoutViewFromMenuItem));
			oMenuItem.Tag = asViewDataName;
			atsddButton.DropDownItems.Add( oMenuItem );
		}

		/// <summary>
		/// Builds one drop-down whose seven items cover the frame, layout, legend, plot area, scale
		/// and grid, element and element label.
		/// </summary>
		private void CreateChartLayoutViewsToolbar()
		{
			ResourceManager oPropertiesResourceManager =
				new ResourceManager(
					"Cylarel.Chart.Properties.Resources",
					typeof( ChartControl ).Assembly );
			ResourceManager oResourceManager =
				new ResourceManager(
				"Cylarel.Chart.Resources.Messages",
					typeof( ChartControl ).Assembly );

			ToolStripDropDownButton oButton =
				new ToolStripDropDownButton(
					oResourceManager.GetString("Layout"), (Image) oPropertiesResourceManager.GetObject("Layout"));
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			//Frame
			AddLayoutViewMenuItem(oButton, oResourceManager.GetString("FrameView"), "Border", "Frame");
			// The Layout item resolves through m_iLayout, which has no picker in this toolbar, so
			// it shows chart 0's layout unless another toolbar set that index.
			AddLayoutViewMenuItem(oButton, oResourceManager.GetString("LayoutView"), "Layout", "Layout");
			AddLayoutViewMenuItem(oButton, oResourceManager.GetString("LegendView"), "LegendLocation", "Legend");
			AddLayoutViewMenuItem(oButton, oResourceManager.GetString("PlotAreaView"), "PlotArea", "PlotArea");
			AddLayoutViewMenuItem(oButton, oResourceManager.GetString("ScaleAndGridView"), "ScaleAndGrid", "ScaleAndGrid");
			AddLayoutViewMenuItem(oButton, oResourceManager.GetString("ElementView"), "Element", "Element");
			AddLayoutViewMenuItem(oButton, oResourceManager.GetString("ElementLabelView"), "Label", "ElementLabel");

			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// Menu counterpart of LayoutClick: same tag cast and the same mapping into a layout view.
		/// </summary>
		private void ShowLayoutViewFromMenuItem(object sender, EventArgs e)
		{
			ToolStripMenuItem oButton = (ToolStripMenuItem) sender;
			string sData = (string) oButton.Tag;
			this.ShowViewByLayoutDataName(sData);
		}
		#endregion
		#region Shift data toolbar

		/// <summary>
		/// Adds left and right buttons labelled from the demo's messages with arrow images; each
		/// click moves the DataView window by one page.
		/// </summary>
		private void CreateShiftDataToolbar()
		{
			ToolStripButton oButton = new ToolStripButton(
				Cylarel.Chart.Demo.Resources.Messages.ShiftDataLeft, Properties.Resources.ArrowLeft,
				this.ShiftDataLeft );
			oButton.ToolTipText = oButton.Text;
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );

			oButton = new ToolStripButton(
				Cylarel.Chart.Demo.Resources.Messages.ShiftDataRight, Properties.Resources.ArrowRight,
				this.ShiftDataRight );
			oButton.ToolTipText = oButton.Text;
			oButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.tsProperties.Items.Add( oButton );
		}

		/// <summary>
		/// Reapplies the sample's appearance after data is reloaded, all inside one suspend and
		/// resume: colour theme, appearance theme, frame theme, then every ThemeList entry, in that
		/// order, followed by chart removal and label thinning before a final Draw.
		/// </summary>
		private void RedrawChart()
		{
			//Suspend chart layout for optimization purposes
			m_MainForm.m_ChartControl.SuspendChartLayout();
			// With no colour theme chosen in the main form's combo, the ColorTheme attribute is
			// loaded; otherwise the combo's handler is rerun with a null event argument to reapply
			// the user's choice.
			if (m_MainForm.tscbColorTheme.SelectedItem == null)
			{
				if ( this.mxViewData.HasAttribute( "ColorTheme" ) )
				{
					m_MainForm.m_ChartControl.LoadTheme( this.mxViewData.GetAttribute( "ColorTheme" ) );
				}
			}
			else
			{
				// This nested suspend is matched by the resume two lines down, so the outer
				// suspend stays in force until the end of the method.
				m_MainForm.m_ChartControl.SuspendChartLayout();
				m_MainForm.tscbColorTheme_SelectedIndexChanged(m_MainForm.tscbColorTheme, null);
				m_MainForm.m_ChartControl.ResumeChartLayout(false);
			}

			if ( this.mxViewData.HasAttribute( "AppearanceTheme" ) )
			{
				m_MainForm.m_ChartControl.LoadTheme( this.mxViewData.GetAttribute( "AppearanceTheme" ) );
			}

			if ( this.mxViewData.HasAttribute( "FrameTheme" ) )
			{
				m_MainForm.m_ChartControl.LoadTheme( this.mxViewData.GetAttribute( "FrameTheme" ) );
			}

			XmlNodeList nlThemes = this.mxViewData.SelectNodes( "ThemeList/Theme" );
			foreach ( XmlElement xThemeData in nlThemes )
			{
				m_MainForm.m_ChartControl.LoadTheme( xThemeData.GetAttribute( "File" ) );
			}

			// Samples without a second chart have chart 1 removed and chart 0 resized to take up
			// the whole frame.
			if ( this.mxViewData.GetAttribute( "SecondChart" ) != bool.TrueString )
			{
				m_MainForm.m_ChartControl.Charts.RemoveChart( 1 );
				m_MainForm.m_ChartControl.Charts[ 0 ].
					Layout.Size = new System.Windows.Size( 100, 100 ); //fill all the frame
			}

			// For DataView data, only every tenth category label is shown, skipping index 0. With
			// 50 categories, labels appear at indexes 10, 20, 30 and 40.
			if(DataType == DataType.DataView)
			{
				for (int i = 0; i < m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Count; i++)
				{
					if (i % 10 == 0 && i != 0)
					{
						m_MainForm.m_ChartControl.Charts[0].Layout.Categories[i].ShowLabel = true;
					}
					else
					{
						m_MainForm.m_ChartControl.Charts[0].Layout.Categories[i].ShowLabel = false;
					}
				}
			}

			m_MainForm.m_ChartControl.ResumeChartLayout(false);
			m_MainForm.m_ChartControl.Draw();
		}

		/// <summary>
		/// Page size for the DataView window: each shift moves 50 rows and shows rows start to
		/// start + 49 of the underlying table.
		/// </summary>
		private int m_iDataViewIndexShift = 50;

		/// <summary>
		/// Index of the window's first row in the underlying DataTable; it starts at 0.
		/// </summary>
		private int m_iDataViewStartIndex;

		/// <summary>
		/// Acts only when chart 0's data source is a DataViewDataSource; for any other source the
		/// click does nothing.
		/// </summary>
		private void ShiftDataLeft( object sender, EventArgs e )
		{
			if ( m_MainForm.m_ChartControl.Charts[0].Data.DataSource is DataViewDataSource )
			{
				DataView oDataView =
					( (DataViewDataSource) m_MainForm.m_ChartControl.Charts[0].Data.DataSource ).DataView;
				// Row positions refer to the underlying table, not the filtered view, so the
				// window bounds are read from unfiltered rows.
				DataTable oDataTable = oDataView.Table;

				// Moves back only when a full page exists before the window. For example, start 50
				// becomes 0 and the filter covers rows 0 to 49; at start 0 nothing happens.
				if ( m_iDataViewStartIndex >= m_iDataViewIndexShift )
				{
					m_iDataViewStartIndex -= m_iDataViewIndexShift;
					// The filter selects by OperationData value between the first and last rows of
					// the window, inclusive. The en-US culture fixes the month/day/year layout
					// inside the # date literals that DataView expressions use.
					string sRowFilter = string.Format(
						new CultureInfo( "en-US" ),
						"OperationData>=#{0:MM/dd/yyyy HH:mm:ss.fffffff}# AND OperationData<=#{1:MM/dd/yyyy HH:mm:ss.fffffff}#",
						oDataTable.Rows[ m_iDataViewStartIndex ][ "OperationData" ],
						oDataTable.Rows[ m_iDataViewStartIndex + m_iDataViewIndexShift - 1 ][ "OperationData" ] );

					// Setting RowFilter changes the view in place; the chart is then reloaded from
					// the same data source and RedrawChart reapplies themes and labels.
					oDataView.RowFilter =  sRowFilter;
					m_MainForm.m_ChartControl.Charts[0].
						LoadData( m_MainForm.m_ChartControl.Charts[0].Data.DataSource, false, true );
					RedrawChart();
				}
			}
		}

		private void ShiftDataRight( object sender, EventArgs e )
		{
			if ( m_MainForm.m_ChartControl.Charts[0].Data.DataSource is DataViewDataSource )
			{
				DataView oDataView =
					( (DataViewDataSource) m_MainForm.m_ChartControl.Charts[0].Data.DataSource ).DataView;
				DataTable oDataTable = oDataView.Table;

				// Moves forward only when a full next page exists. With 120 rows and start 0, 100
				// <= 120, so start becomes 50 and rows 50 to 99 are shown; the next check needs
				// 150 <= 120 and does nothing.
				if ( m_iDataViewStartIndex + 2 * m_iDataViewIndexShift <= oDataTable.Rows.Count )
				{
					m_iDataViewStartIndex += m_iDataViewIndexShift;
					string sRowFilter = string.Format(
						new CultureInfo( "en-US" ),
						"OperationData>=#{0:MM/dd/yyyy HH:mm:ss.fffffff}# AND OperationData<=#{1:MM/dd/yyyy HH:mm:ss.fffffff}#",
						oDataTable.Rows[ m_iDataViewStartIndex ][ "OperationData" ],
						oDataTable.Rows[ m_iDataViewStartIndex + m_iDataViewIndexShift - 1 ][ "OperationData" ] );

					// Same reload and redraw sequence as the left shift, using the new window
					// bounds.
					oDataView.RowFilter = sRowFilter;
					m_MainForm.m_ChartControl.Charts[0].
						LoadData( m_MainForm.m_ChartControl.Charts[0].Data.DataSource, false, true );
					RedrawChart();
				}
			}
		}
		#endregion
		#region DrillDown Methods

		/// <summary>
		/// Shows the Name of the drilled category and series, then reloads chart 0 from
		/// GetDataSource(0) and gives it a random chart type before redrawing.
		/// </summary>
		private void ChartControl_DrillDown( ChartControl chart, Dimension aoCategory, Dimension aoSeries )
		{
			string sDetails = string.Format( "Details asked for the\nCategory: {0}\nSeries: {1}", aoCategory.Name,
				aoSeries.Name );
			MessageBox.Show( sDetails, "Drill Down", MessageBoxButtons.OK, MessageBoxIcon.Information );

			//Reload data
			IChartDataSource dataSource = this.GetDataSource(0);
			// The chart is reloaded with its first flag true, unlike the false used when ShowView
			// loads the second chart.
			m_MainForm.m_ChartControl.Charts[0].LoadData( dataSource, true, true );

			//Regenerate layout
			Random oRandomGenerator = new Random();
			// Line is the starting value; Next(5) returns 0 to 4, and each of those values is
			// mapped to one of five types below.
			ChartType oNewType = ChartType.Line;
			int iTypeNumber = oRandomGenerator.Next( 5 );
			switch ( iTypeNumber )
			{
				case 0:
					oNewType = ChartType.Line;
					break;
				case 1:
					oNewType = ChartType.Renko;
					break;
				case 2:
					oNewType = ChartType.Bar;
					break;
				case 3:
					oNewType = ChartType.Frieze;
					break;
				case 4:
					oNewType = ChartType.Kagi;
					break;
			}

			// The new type is set only after the data reload, so the redraw below shows fresh data
			// in the new type.
			m_MainForm.m_ChartControl.Charts[ 0 ].Layout.Type = oNewType;

			// Draw repaints immediately; this handler does not suspend the chart layout around its
			// changes.
			m_MainForm.m_ChartControl.Draw();
		}
		#endregion
	}
}
