/*
 * Supplies default behavior for a data view user control. Virtual members give neutral defaults:
 * no view name or help file, switching allowed and no background thread. Empty lifecycle hooks are
 * left for derived views to override. The toolstrip, menu strip, help URL and DataChanged flag are
 * plain stored values. Help requests reach OnHelpRequested through the HelpRequested event wired
 * in InitializeComponent, and help is shown only when a derived view supplies a HelpFile.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cylarel.Chart.TreeView
{
    public partial class DataViewBase : UserControl, IDataView
    {
        /// <summary>
        /// ObjectPropertyTreeDataViewBase.ApplyChanges reads this backing field directly rather
        /// than the DataChanged property.
        /// </summary>
        protected bool m_bDataChanged;
        protected bool m_bInitializeData;
        protected ToolStrip m_tsFormToolStrip;
        protected MenuStrip m_msFormMenuStrip;
        protected string m_sHelpUrl;

        public DataViewBase()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        public virtual string ViewName
        {
            get
            {
                return null;
            }
        }
        [Category("Behavior")]
        [Description("Toolstrip that will be merged with form tool strip when view is active.")]
        public virtual ToolStrip FormToolStrip
        {
            get
            {
                 return m_tsFormToolStrip;
            }
            set
            {
                m_tsFormToolStrip = value;
            }
        }

        [Category("Behavior")]
        [Description("Menu strip that will be merged with form menu strip when view is active.")]
        public virtual MenuStrip FormMenuStrip
        {
            get
            {
                return m_msFormMenuStrip;
            }
            set
            {
                m_msFormMenuStrip = value;
            }
        }

        [Browsable(false)]
        public virtual bool CanSwitch
        {
            get
            {
                return true;
            }
        }

        [Browsable(false)]
        public virtual bool HasBackgroundThread
        {
            get
            {
                return false;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool DataChanged
        {
            get
            {
                return m_bDataChanged;
            }
            set
            {
                m_bDataChanged = value;
            }
        }

        [Browsable(false)]
        public virtual string HelpFile
        {
            get
            {
                return null;
            }
        }
        [Category("Behavior")]
        [Description("URL of the help file")]
        public virtual string HelpUrl {
            get {
                return m_sHelpUrl;
            }
            set {
                m_sHelpUrl = value;
            }
        }
        public virtual void BeforeShowView(bool initMode) { }
        public virtual void AfterShowView(bool initMode) { }
        public virtual void EnableContextMenu() { }
        public virtual void DisposeView() { }
        public virtual void StopBackgroundThread() { }
        /// <summary>
        /// Raises this control's HelpRequested event through Control.OnHelpRequested, so a host can
        /// forward a help request and have it handled the same way as one made on the view itself.
        /// </summary>
        public void OnViewHelpRequested(HelpEventArgs hlpevent)
        {
            OnHelpRequested(hlpevent);
        }

        /// <summary>
        /// Both strings count as empty when null or whitespace only. With a HelpUrl the file opens
        /// at that topic, otherwise at its default page. With no HelpFile nothing happens, which is
        /// the case unless a derived view overrides HelpFile.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (HelpFile != null && HelpFile.Trim() != string.Empty)
            {
                if (HelpUrl != null && HelpUrl.Trim() != string.Empty)
                {
                    Help.ShowHelp(this, HelpFile, HelpNavigator.Topic, HelpUrl);
                }
                else
                {
                    Help.ShowHelp(this, HelpFile);
                }
            }
        }
    }
}
