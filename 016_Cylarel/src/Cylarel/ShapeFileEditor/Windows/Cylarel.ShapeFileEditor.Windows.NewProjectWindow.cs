/*
 * Dialog for creating a project. Assigning Project copies the ProjectInfo's image file, map
 * provider, center and zoom level into the propertiesView control. OK copies the edited values
 * back and closes with DialogResult true, while Cancel closes with false and leaves the
 * ProjectInfo untouched. The ProjectInfo is edited in place, so the caller reads the result from
 * the same object it assigned.
 */
using Cylarel.MapShapeData.Load;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;


namespace Cylarel.ShapeFileEditor.Windows
{
    /// <summary>
    /// Interaction logic for NewProjectWindow.xaml
    /// </summary>
    public partial class NewProjectWindow : Window
    {
        public NewProjectWindow() :
            base()
        {
            this.InitializeComponent();
        }

        private ProjectInfo projectInfo;

        internal ProjectInfo Project
        {
            get { return this.projectInfo; }
            // Owner is read here, so it should be set before Project is assigned; assigning null
            // throws when Uri is read.
            set 
            {
                this.projectInfo = value;

                this.propertiesView.OwnerWindow = this.Owner as MainWindow;
                this.propertiesView.ImageFile = projectInfo.Uri;
                this.propertiesView.MapProvider = projectInfo.Provider;
                this.propertiesView.CenterLocation = projectInfo.Center;
                this.propertiesView.ZoomLevel = projectInfo.ZoomLevel;
            }
        }


        #region UI Events

        void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Update the ProjectInfo object with the new values
            UpdateProjectInfo();

            // Setting DialogResult closes a window shown with ShowDialog and becomes that call's
            // return value.
            this.DialogResult = true;
        }

        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion // UI Events

        private void UpdateProjectInfo()
        {
            this.projectInfo.Uri = this.propertiesView.ImageFile;
            this.projectInfo.Provider = this.propertiesView.MapProvider;
            this.projectInfo.Center = this.propertiesView.CenterLocation;
            this.projectInfo.ZoomLevel = this.propertiesView.ZoomLevel;

            // Update the ImageLayer
            if (!propertiesView.HasValidImagePath)
            {
                this.projectInfo.BackgroundImage = null;
            }
            else
            {
                // A new BackgroundImage replaces any earlier one instead of updating it.
                this.projectInfo.BackgroundImage = new BackgroundImage()
                {
                    BoundingBox = propertiesView.ImageBounds,
                    Uri = propertiesView.ImageUri
                };
            }
        }
    }
}
