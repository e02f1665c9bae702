/*
 * Edits a bound list of map locations. A navigator tracks the current item, the list shows every
 * point, and a location editor edits the selected one, whose changes are written back by index.
 * The append, insert and remove commands change Locations. Locations_Changed then reports each
 * change, and each selection mark, as a CollectionChangeRecord sent through
 * MainCommands.UpdateControlPointsCommand, carrying a control point built from the DataContext,
 * the binding path and the index.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Cylarel.ShapeFileEditor.Models;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor.Controls
{
    /// <summary>
    /// Interaction logic for LocationCollectionEditor.xaml
    /// </summary>
    public partial class LocationCollectionEditor : UserControl
    {
        public LocationCollectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Locations_Changed reads this property's binding path, so Locations is expected to be set
        /// through a Binding, not assigned directly.
        /// </summary>
        public static readonly DependencyProperty LocationsProperty =
            DependencyProperty.Register(
                "Locations", typeof( LocationCollection ), typeof( LocationCollectionEditor ),
                new PropertyMetadata( null, LocationCollectionEditor.onPropertyChanged )
            );

        private MainWindow mainWindow;

        /// <summary>
        /// Index last marked selected, or -1 when none; the next selection change unmarks it with a
        /// Replace record.
        /// </summary>
        private int selectedIndex = -1;

        public LocationCollection Locations
        {
            get
            {
                return (LocationCollection) this.GetValue( LocationCollectionEditor.LocationsProperty );
            }
            set
            {
                this.SetValue( LocationCollectionEditor.LocationsProperty, value );
            }
        }

        private MainWindow getParentMainWindow()
        {
            if( this.mainWindow == null )
            {
                this.mainWindow = (MainWindow) MainWindow.FindParentWindow( this );
            }
            return this.mainWindow;
        }

        private static void onPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
        }

        /// <summary>
        /// Occurs when Location Collection Editor control changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocationChanged( object sender, PropertyChangedEventArgs e )
        {
            // Edits apply only while the navigator has a current item; the editor's location then
            // replaces the stored one at that index, and senders other than a LocationEditor are
            // ignored.
            var editor = sender as LocationEditor;
            if( editor != null )
            {
                if( this.navigator.CurrentIndex > -1 )
                {
                    this.Locations[ this.navigator.CurrentIndex ] = editor.Location;
                }
            }
        }

        #region Command Handlers

        private void MoveUp_CanExecute( object sender, CanExecuteRoutedEventArgs e )
        {
            e.CanExecute = this.Locations != null;
        }

        private void MoveUp_Executed( object sender, ExecutedRoutedEventArgs e )
        {
            Location newLocation = default( Location );
            // With two or more points, the new one is the midpoint of the last and first points,
            // on the closing segment; e.g. A,B,C gets mid(C,A) appended at index 3, which becomes
            // current and is reported as selected. Otherwise default(Location) is appended.
            if( this.Locations.Count > 1 )
            {
                newLocation = ControlPointBuilder.GetMidpoint( this.Locations[ this.Locations.Count - 1 ], this.Locations[ 0 ] );
            }
            this.Locations.Add( newLocation );
            this.navigator.CurrentIndex = this.Locations.Count - 1;
            this.locationList.ScrollIntoView( this.navigator.CurrentItem );
            this.Locations_Changed( NotifyCollectionChangedAction.Add, this.Locations.Count - 1, true );
        }

        private void MoveDown_CanExecute( object sender, CanExecuteRoutedEventArgs e )
        {
            e.CanExecute = this.Locations != null && this.navigator.CurrentIndex > -1;
        }

        private void MoveDown_Executed( object sender, ExecutedRoutedEventArgs e )
        {
            // Get new location.
            var currentIndex = this.navigator.CurrentIndex;
            Location newLocation = default( Location );
            // The new point sits between the current point and the one before it, wrapping to the
            // last point when the first is current; e.g. A,B,C with B current gives mid(B,A) at
            // index 1, making A,M,B,C.
            if( this.Locations.Count > 1 )
            {
                newLocation = ControlPointBuilder.GetMidpoint( this.Locations[ currentIndex ],
                    this.Locations[ currentIndex == 0 ? this.Locations.Count - 1 : currentIndex - 1 ] );
            }
            // The navigator is cleared during the insert and the report, then set back to
            // currentIndex, which now holds the new point while the old one has moved down one
            // place.
            this.navigator.CurrentIndex = -1;
            this.Locations.Insert( currentIndex, newLocation );
            this.Locations_Changed( NotifyCollectionChangedAction.Add, currentIndex, true );
            this.locationList.ScrollIntoView( this.navigator.CurrentItem );
            this.navigator.CurrentIndex = currentIndex;
        }

        private void Remove_CanExecute( object sender, CanExecuteRoutedEventArgs e )
        {
            e.CanExecute = this.Locations != null && this.navigator.CurrentIndex > -1;
        }

        private void Remove_Executed( object sender, ExecutedRoutedEventArgs e )
        {
            var selectedIndex = this.navigator.CurrentIndex;
            this.Locations.RemoveAt( selectedIndex );
            this.Locations_Changed( NotifyCollectionChangedAction.Remove, selectedIndex, false );
        }

        #endregion

        #region private Methods

        private void Locations_Changed( NotifyCollectionChangedAction action, Int32 index, Boolean isChoosedCommand )
        {
            // GetBinding returns null when Locations is not data-bound, so this needs a Binding.
            // Its path string and the index are passed with the DataContext to CreatePoint, and
            // isChoosedCommand becomes the record's IsSelected flag.
            var binding = BindingOperations.GetBinding( this, LocationCollectionEditor.LocationsProperty );
            var dataContext = this.DataContext as INotifyPropertyChanged;
            var point = ControlPointBuilder.CreatePoint( null, dataContext, binding.Path.Path, index );

            MainCommands.UpdateControlPointsCommand.Execute( new CollectionChangeRecord()
            {
                Action = action,
                IsSelected = isChoosedCommand,
                Point = point
            }, this );
        }

        #endregion

        /// <summary>
        /// Occurs when Location Collection Editor control's selection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UIElement_OnLostFocus( Object sender, SelectionChangedEventArgs e )
        {
            // Unmarking runs before marking: when selection moves from item 2 to item 4, index 2
            // is sent as Replace with IsSelected false. Item 4 is then loaded into the editor, the
            // navigator's index is stored, and it is sent with true.
            if( e.RemovedItems != null && e.RemovedItems.Count > 0 && this.selectedIndex > -1 )
            {
                // Lost focus, cancel select status;
                Locations_Changed( NotifyCollectionChangedAction.Replace, this.selectedIndex, false );
            }

            if( e.AddedItems != null && e.AddedItems.Count > 0 )
            {
                // focus, select status.
                this.locationEditor.Location = (Location) e.AddedItems[ 0 ];
                this.selectedIndex = this.navigator.CurrentIndex;
                Locations_Changed( NotifyCollectionChangedAction.Replace, this.selectedIndex, true );
            }
        }
    }
}
