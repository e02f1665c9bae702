/*
 * Edits the text and alignment of a chart title held in the XML layout. InitiateView finds or
 * creates the Layout/Values/Title element of m_xmlChart and keeps it in m_xTitle. It loads the
 * Text and TextAlignment attributes into the text box and the alignment list while m_bInitMode is
 * raised. Both controls share one change handler, which writes both attributes back and reports
 * through ValueChanged. The button hands the element to ShowParameters and then ShowChartDocument,
 * and the alignment list is filled once in the constructor, before any view is loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Demo.Views
{
    /// <summary>
    /// Summary description for CodeSampleValuesTitle.
    /// </summary>
    public class CodeSampleValuesTitle : Cylarel.Chart.Demo.Views.CodeSampleBase
    {
        private System.Windows.Forms.Button cmdParameters;
        private System.Windows.Forms.ComboBox cbAlign;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label label1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The Title element under edit; null until InitiateView runs, which the button handler
        /// checks for.
        /// </summary>
        private XmlElement m_xTitle;

        public CodeSampleValuesTitle()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            Stream stream = ResourceLoader.GetFileStream ( "Title.png" );
            if ( stream != null )
                m_ImageList.Add((Bitmap)Image.FromStream ( stream ) );

            // Initiate align dropdown
            this.cbAlign.Items.Clear ( );
            // Each integer value from Left through Right is added as a TextAlign, so the list
            // follows the enum's numeric order and SelectedItem can later be matched against a
            // parsed value.
            for ( TextAlign align = TextAlign.Left; align <= TextAlign.Right; align++ )
                this.cbAlign.Items.Add ( align );
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose ( disposing );
        }


        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.cmdParameters = new System.Windows.Forms.Button();
            this.cbAlign = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlInformation.SuspendLayout();
            this.pnlParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlInformation
            // 
            this.pnlInformation.Name = "pnlInformation";
            // 
            // pnlParameters
            // 
            this.pnlParameters.Controls.Add(this.cmdParameters);
            this.pnlParameters.Controls.Add(this.cbAlign);
            this.pnlParameters.Controls.Add(this.label2);
            this.pnlParameters.Controls.Add(this.txtText);
            this.pnlParameters.Controls.Add(this.label1);
            this.pnlParameters.Name = "pnlParameters";
            // 
            // pnlChart
            // 
            this.pnlChart.Name = "pnlChart";
            // 
            // tcCode
            // 
            this.tcCode.Name = "tcCode";
            // 
            // cmdParameters
            // 
            this.cmdParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdParameters.Location = new System.Drawing.Point(8, 64);
            this.cmdParameters.Name = "cmdParameters";
            this.cmdParameters.Size = new System.Drawing.Size(216, 23);
            this.cmdParameters.TabIndex = 75;
            this.cmdParameters.Text = "Change All Title\'s Parameters";
            this.cmdParameters.Click += new System.EventHandler(this.cmdParameters_Click);
            // 
            // cbAlign
            // 
            this.cbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlign.Location = new System.Drawing.Point(48, 32);
            this.cbAlign.Name = "cbAlign";
            this.cbAlign.Size = new System.Drawing.Size(121, 21);
            this.cbAlign.TabIndex = 74;
            this.cbAlign.SelectedIndexChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.TabIndex = 73;
            this.label2.Text = "Align:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(48, 8);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(176, 20);
            this.txtText.TabIndex = 72;
            this.txtText.Text = "";
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 71;
            this.label1.Text = "Text:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CodeSampleValuesTitle
            // 
            this.Name = "CodeSampleValuesTitle";
            this.pnlInformation.ResumeLayout(false);
            this.pnlParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public override void InitiateView ( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh )
        {
            base.InitiateView ( axElement, aoTreeNode, abFromRefresh );

            this.m_bInitMode = true;

            // The first Layout anywhere in the document is used unchecked, so one must exist;
            // missing Values and Title elements are appended to it.
            XmlElement xLayout = (XmlElement)this.m_xmlChart.SelectSingleNode ( "//Layout" );
            XmlElement xValues = (XmlElement)xLayout.SelectSingleNode ( "Values" );
            if ( xValues == null )
                xValues = (XmlElement)xLayout.AppendChild ( m_xmlChart.CreateElement ( "Values" ) );

            this.m_xTitle = (XmlElement)xValues.SelectSingleNode ( "Title" );
            if ( this.m_xTitle == null )
                this.m_xTitle = (XmlElement)xValues.AppendChild ( this.m_xmlChart.CreateElement ( "Title" ) );

            // Setting Text can raise TextChanged and run the shared handler. On the first load the
            // list has no selection yet, so only Text is written at this point.
            this.txtText.Text = this.m_xTitle.GetAttribute ( "Text" );

            // Get align
            TextAlign align = TextAlign.Center;
			// Enum.Parse here is case-sensitive and also accepts numeric strings. A value that
			// differs from a member name only in case throws and keeps Center, while a number
			// matching a member selects it and is saved back as that member's name.
			try	
			{
                // A missing TextAlignment selects Center; an unparseable one makes Enum.Parse throw, and
                // the empty catch keeps Center.
                align = (this.m_xTitle.HasAttribute ( "TextAlignment" ) ? (TextAlign) Enum.Parse ( typeof ( TextAlign ), this.m_xTitle.GetAttribute ( "TextAlignment" ) ) : TextAlign.Center );
			}	
			catch ( Exception )	{ }
            
            // Changing the selection raises SelectedIndexChanged, so the shared handler writes
            // TextAlignment as the selected name, even when the attribute was absent before
            // loading.
            this.cbAlign.SelectedItem = align;
            
            this.m_bInitMode = false;
        }

        #region Control events
        /// <summary>
        /// Runs for both text edits and alignment changes, and always reports txtText as the
        /// sender. Writing the name with Enum.GetName matches what Enum.Parse reads back in
        /// InitiateView.
        /// </summary>
        private void txtText_TextChanged ( object sender, System.EventArgs e )
        {
            this.m_xTitle.SetAttribute ( "Text", this.txtText.Text );
            // Until an item is selected, TextAlignment is left untouched.
            if ( this.cbAlign.SelectedItem != null )
            {
                TextAlign align = (TextAlign) this.cbAlign.SelectedItem;
                this.m_xTitle.SetAttribute ( "TextAlignment", Enum.GetName ( typeof ( TextAlign ), align ) );
            }
            this.ValueChanged ( this.txtText, null );
        }

        private void cmdParameters_Click ( object sender, System.EventArgs e )
        {
            if ( this.m_xTitle != null )
            {
                this.ShowParameters ( this.m_xTitle );
                this.ShowChartDocument();
            }
        }
        #endregion
    }
}
