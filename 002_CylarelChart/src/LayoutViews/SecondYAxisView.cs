/*
 * A layout view whose display name comes from a resource string; on construction it builds a
 * resource-configured context menu, adds one image to the base image list and wires control
 * events.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Cylarel.Chart.LayoutViews
{
    using Resource = Cylarel.Chart.Resources.Messages;
    using ImageResources = Cylarel.Chart.Resources.Images;
    public class SecondYAxisView: LayoutBaseView
    {
        private IContainer components;

        private ContextMenuStrip cmsMain;

        public SecondYAxisView()
        {
            InitializeComponent();

            m_ImageList.Add(ImageResources.Values);


            SetEvents(Controls);
        }

        public override string ViewName
        {
            // GetString returns null when this resource key is missing.
            get { return Resource.ResourceManager.GetString("SecondYAxisView"); }
        }

        #region Private methods

        protected override void Dispose(bool disposing)
        {
            // The context menu was created inside components, so disposing the container also
            // disposes it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (SecondYAxisView));
            cmsMain = new System.Windows.Forms.ContextMenuStrip(components);

            SuspendLayout();
            //
            // cmsMain
            //
            cmsMain.Name = "cmsMain";
            resources.ApplyResources(cmsMain, "cmsMain");

            resources.ApplyResources(this, "$this");
            ContextMenuStrip = cmsMain;
            Name = "SecondYAxisView";
            ResumeLayout(false);
        }

        #endregion
    }
}
