using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Cylarel.TreeView 
{	/// <summary>
	/// Base user control for wizard data view
	/// </summary>
	public class DataViewBase : System.Windows.Forms.UserControl, IDataView
	{
		/// <summary>required designer variable</summary>
		private System.ComponentModel.IContainer components = null;

		protected bool m_bDataChanged;
		protected bool m_bInitializeData;
		protected System.Windows.Forms.ToolStrip m_tsFormToolStrip;
		protected System.Windows.Forms.MenuStrip m_msFormMenuStrip;
		protected string m_sHelpUrl;

		/// <summary>
		/// Constructor
		/// </summary>
		public DataViewBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// dispose override
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless designer-added components create it, hence the null
			// check.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataViewBase));
			this.SuspendLayout();
			// 
			// DataViewBase
			// 
			this.Name = "DataViewBase";
			resources.ApplyResources(this, "$this");
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ViewHelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Overrides
		/// </summary>
		[Browsable(false)]
		public virtual String ViewName
		{
			get{return null;}
		}

		/// <summary>
		/// Tool strip to merge with form tool strip
		/// </summary>
		[Category("Behavior"), Description("Toolstrip that will be merged with form tool strip when view is active.")]
		public virtual ToolStrip FormToolStrip
		{
			get{return m_tsFormToolStrip;}
			set{m_tsFormToolStrip = value;}
		}

		/// <summary>
		/// Menu strip to merge with form menu strip
		/// </summary>
		[Category("Behavior"), Description("Menu strip that will be merged with form menu strip when view is active.")]
		public virtual MenuStrip FormMenuStrip
		{
			get{return m_msFormMenuStrip;}
			set{m_msFormMenuStrip = value;}
		}

		/// <summary>
		/// This property indicate if view can be changed
		/// </summary>
		[Browsable(false)]
		public virtual Boolean CanSwitch
		{
			// Always true here; a derived view overrides it to report that the view cannot be
			// changed yet.
			get{return true;}
		}
	
		/// <summary>
		/// This property indicate if view has background thread
		/// </summary>
		[Browsable(false)]
		public virtual Boolean HasBackgroundThread
		{
			get{return false;}
		}
	
		/// <summary>
		/// This method indicates that model was changed
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Boolean DataChanged
		{
			// Only stores the flag; nothing in this class sets it, so derived views set it
			// themselves when their data changes.
			get{return m_bDataChanged;}
			set{m_bDataChanged = value;}
		}

		[Browsable(false)]
		public virtual String HelpFile
		{
			get{return null;}
		}
		
		[Category("Behavior"), Description("URL of the help file")]
		public virtual String HelpUrl
		{
			get{return m_sHelpUrl;}
			set{m_sHelpUrl = value;}
		}

		/// <summary>
		/// This method will be called from the wizard before showing view
		/// Derived classes should override it to do their own stuff
		/// </summary>
		public virtual void BeforeShowView(Boolean abFromRefresh){}
		
		/// <summary>
		/// This method will be called from the wizard after showing view
		/// Derived classes should override it to do their own stuff
		/// </summary>
		public virtual void AfterShowView(Boolean abFromRefresh){}
		
		/// <summary>
		/// Create context view and enable it for view wizard pages
		/// </summary>
		public virtual void EnableContextMenu(){}
		
		/// <summary>
		/// This method will be called from the wizard when user wants to switch view
		/// Derived classes should override it to do their own stuff
		/// </summary>
		public virtual void DisposeView(){}
		
		/// <summary>
		/// Does nothing here, matching HasBackgroundThread returning false.
		/// </summary>
		public virtual void StopBackgroundThread(){}

		/// <summary>
		/// Lets the hosting form raise the same HelpRequested event as F1, which reaches
		/// ViewHelpRequested through the handler wired in InitializeComponent.
		/// </summary>
		public void OnViewHelpRequested( HelpEventArgs helpEventArgs )
		{
			OnHelpRequested(helpEventArgs);
		}

		/// <summary>
		/// Show view help file if exist
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void ViewHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Help opens only when the view names a non-blank help file. This base returns null,
			// so F1 does nothing until a derived view overrides HelpFile.
			if (HelpFile != null && HelpFile.Trim() != String.Empty)
			{
				// A non-blank HelpUrl is used as the topic inside the help file; otherwise the
				// file opens at its default page.
				if (HelpUrl != null && HelpUrl.Trim() != String.Empty)
					Help.ShowHelp(this, HelpFile, HelpNavigator.Topic, HelpUrl);
				else Help.ShowHelp(this, HelpFile);
			}
		}
	}
}
