/*
 * Edits a Titles layout object in the property tree. The docking combo lists TitlesDocking values,
 * and the location spinner is enabled only for relative docking. Control edits reach the base
 * class's ValueChanged handler through SetEvents, and the context menu adds a title or deletes the
 * shown object.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// UI to manage the Titles Object
    /// </summary>
    public partial class TitlesView : LayoutBaseView
    {
        #region " Constructors "
        /// <summary>
        /// Initializer
        /// </summary>
        public TitlesView()
        {
            InitializeComponent();
            cbDocking.DisplayMember = "DisplayText";
            cbDocking.ValueMember = "Value";
            // Display and value members are set before the data source so that each item shows its
            // DisplayText and SelectedValue returns its Value.
            cbDocking.DataSource = ChartUtilities.ConvertEnumForBinding(
                typeof(TitlesDocking), Resources.Messages.ResourceManager);
            m_ImageList.Add(Resources.Images.Titles);
            // This must follow InitializeComponent so every designer control exists when events
            // are bound.
            SetEvents(Controls);
        }
        #endregion

        #region " Properties "
        /// <summary>
        /// Name of the view
        /// </summary>
        public override string ViewName
        {
            get
            {
                Titles titles = (Titles)m_oViewData;
                // The resource key is the element name plus "View". The generic name is used when
                // no data is shown yet.
                if (titles != null)
                    return Resources.Messages.ResourceManager.GetString(
                        titles.XmlElementName + "View");
                return Resources.Messages.ResourceManager.GetString("TitlesView");
            }
        }
        #endregion

        #region " Event Handlers "
        private void OnDockingChanged(object sender, EventArgs e)
        {
            if (cbDocking.SelectedValue != null)
            {
                TitlesDocking docking = (TitlesDocking)cbDocking.SelectedValue;
                nudLocation.Enabled = (docking == TitlesDocking.Relative);
            }
        }

        private void OnTsmiAddTitleClick(object sender, EventArgs e)
        {
            Titles parent = (Titles)m_oViewData;
            TextBlock myTitle = parent.CreateTitle();
            // With a null view, no child view is registered. A tree node is added and selected
            // only when this view has one.
            AddNewProperty(myTitle, null, null);
        }

        private void OnTsmiDeleteClick(object sender, EventArgs e)
        {
            DeleteViewNode();
        }
        #endregion
    }
}
