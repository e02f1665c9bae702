using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.LayoutViews
{
    using StringResources = Cylarel.Chart.Resources.Messages;
    using ImageResources = Cylarel.Chart.Resources.Images;
    /// <summary>
    /// Summary description for ScaleView.
    /// </summary>
    public partial class ScaleView : LayoutBaseView
    {
		public ScaleView()
		{
            InitializeComponent();

            m_ImageList.Add(ImageResources.Scale);
           // Called after InitializeComponent so the four text boxes, tagged Max, Min, MajorUnit
           // and MinorUnit, already exist.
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
                return StringResources.ResourceManager.GetString("ScaleView");
            }
        }
    }
}
