using System;
using System.Windows.Forms;

namespace Cylarel.Chart.LayoutViews
{
    using StringResources = Cylarel.Chart.Resources.Messages;
    using ImageResources = Cylarel.Chart.Resources.Images;
    /// <summary>
    /// View for editing the general chart settings.
    /// </summary>
    public partial class ChartView : LayoutBaseView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartView"/> class.
        /// </summary>
        public ChartView()
        {
            InitializeComponent();

            m_ImageList.Add(ImageResources.Chart);
            // Called after InitializeComponent so txtName, whose Tag holds "Name", already exists
            // among the controls passed in.
            SetEvents(this.Controls);
        }

        /// <summary>
        /// Gets the name of the view.
        /// </summary>
        /// <value>The name of the view.</value>
        public override String ViewName
        {
            get
            {
                return StringResources.ResourceManager.GetString("ChartView");
            }
        }
    }
}
