/*
 * Hosts layout views in a dialog panel and keeps a registry of editor types keyed by view name.
 * CallExternalEditor builds a fresh editor from the registered type on each call and returns its
 * Run result, or false when the name is empty or unregistered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cylarel.Chart.LayoutViews;

namespace Cylarel.Chart.Regions
{
    public partial class RegionLayoutForm : Form, IExternalEditorCaller
    {
        public RegionLayoutForm()
        {
            InitializeComponent();
        }

        public Panel ViewPanel
        {
            get { return pnlView; }
        }

        private Dictionary<string, Type> m_ExternalEditors = new Dictionary<string,Type>();
        public bool CallExternalEditor(string viewName, Control editControl)
        {
            if (!string.IsNullOrEmpty(viewName) && m_ExternalEditors.ContainsKey(viewName))
            {
                Type t = m_ExternalEditors[viewName];
                IExternalEditor editor = (IExternalEditor)Activator.CreateInstance(t);
                return editor.Run(editControl);
            }
            return false;
        }

        /// <summary>
        /// Empty names and types that do not implement IExternalEditor are ignored without error;
        /// registering the same name again replaces the earlier type.
        /// </summary>
        public void RegisterExternalEditor(string viewName, Type editor)
        {
            if (!string.IsNullOrEmpty(viewName) && editor.GetInterface("Cylarel.Chart.LayoutViews.IExternalEditor") != null)
            {
                m_ExternalEditors[viewName] = editor;
            }
        }
    }
}
