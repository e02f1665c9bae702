/*
 * Context menu for map control points that, on every opening, finds the control point under the
 * click and rewrites its first item to match that point's mode. The Opening handler, attached in
 * the constructor, stores the clicked item in ClickedControlPoint. UpdateModeMenuItem then reads
 * its Mode to pick a header from the context-menu resources and an icon.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Cylarel.ShapeFileEditor.Models;
using Telerik.Windows;
using Telerik.Windows.Controls;
using MapObjectControlMode=Cylarel.ShapeFileEditor.Models.MapObjectControlMode;

namespace Cylarel.ShapeFileEditor.Controls
{
    public class MapShapeControlPointContextMenu : RadContextMenu
    {
        /// <summary>
        /// Holds the clicked point for the current opening; it is null when the click did not land
        /// on a ContentPresenter whose Content implements IControlPointMode.
        /// </summary>
        public static readonly DependencyProperty ClickedControlPointProperty =
            DependencyProperty.Register(
                "ClickedControlPoint", typeof(IControlPointMode), typeof(MapShapeControlPointContextMenu),
                new PropertyMetadata(null)
                );

        public MapShapeControlPointContextMenu()
        {
            this.Opening += this.MapShapeControlPointContextMenu_Opening;
        }

        #region Public Properties

        public IControlPointMode ClickedControlPoint
        {
            get
            {
                return( IControlPointMode )GetValue( MapShapeControlPointContextMenu.ClickedControlPointProperty );
            }
            set
            {
                SetValue( MapShapeControlPointContextMenu.ClickedControlPointProperty, value );
            }
        }

        #endregion

        #region Event Handlers

        private void UpdateModeMenuItem()
        {
            // Only the first item changes, and only when it is a RadMenuItem; modes other than
            // Position and Size leave it as it was. A new ResourceManager over the MainWindow
            // assembly is made on every call, and GetString returns null for a missing key.
            if( ClickedControlPoint == null )
                return;

            var menu = Items[ 0 ] as RadMenuItem;
            if( menu == null )
                return;

            var resources = new ResourceManager( ResourceKeys.ContextMenuResourcesBaseName, typeof( MainWindow ).Assembly );
            var mode = ClickedControlPoint.Mode;

            // Switch current mode.
            if( mode == MapObjectControlMode.Position )
            {
                menu.Header = resources.GetString( "settingtouched" );
                // The pack URI names an image resource compiled into the Cylarel.ShapeFileEditor
                // assembly; a new Image and BitmapImage are created on every opening.
                menu.Icon = new System.Windows.Controls.Image()
                    { Source = new BitmapImage( new Uri( "/Cylarel.ShapeFileEditor;component/Images/CommandSizeMouse.ico", UriKind.RelativeOrAbsolute ) ) };
            }
            else if( mode == MapObjectControlMode.Size )
            {
                menu.Header = resources.GetString( "updated" );
                menu.Icon = new System.Windows.Controls.Image()
                    { Source = new BitmapImage( new Uri( "/Cylarel.ShapeFileEditor;component/Images/CommandResizeMouse.ico", UriKind.RelativeOrAbsolute ) ) };
            }
        }

        private void MapShapeControlPointContextMenu_Opening( Object sender, RoutedEventArgs e )
        {
            ClickedControlPoint = GetClickedElement<ContentPresenter>()?.Content as IControlPointMode;
            if( ClickedControlPoint != null )
            {
                UpdateModeMenuItem();
            }
            else
            {
                ClickedControlPoint = null;
            }
        }

        #endregion
    }
}
