/*
 * Part of the editor's main window that opens, closes and saves shape-map projects, keeps the map
 * layers in step with the project's layer list, and handles the fill, arrange and copy-error
 * commands. LoadProject installs a project, shows its load errors, and builds its layers only when
 * there are none; from then on OnLayersChanged mirrors additions and removals onto the map.
 * CloseProject undoes that wiring before dropping the project. CurrentProject, RouteLine,
 * Locations and the busy indicator are shared with the rest of the window, so most methods here
 * expect a project to be loaded.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Cylarel.CommonUI;
using Cylarel.Licensing;
using Cylarel.MapShapeData.Load;
using Cylarel.ShapeFileEditor.Resources;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Gauge;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.Map;

namespace Cylarel.ShapeFileEditor
{
	using MapShapeData = Telerik.Windows.Controls.Map.MapShapeData;

	partial class MainWindow : ILicenseKeyProvider
	{
		#region Using

		/// <summary>
		/// Starts the route line as a zero-length segment at the first location and adds it to the
		/// visualization layer; a null Locations removes the line instead, and an empty list
		/// changes nothing.
		/// </summary>
		private void ShowRouteLine()
		{
			if (Locations != null)
			{
				if (Locations.Count > 0)
				{
					RouteLine.Point1 = Locations[0];
					RouteLine.Point2 = RouteLine.Point1;
					VisualizationLayer.Items.Add(RouteLine);
				}
			}
			else
			{
				VisualizationLayer.Items.Remove(RouteLine);
			}
		}

		private void LoadProject(ProjectInfo projectInfo)
		{
			if (projectInfo != null)
			{
				// Title, error grid and property-change handling are wired before the error check,
				// so a project with load errors still shows its name and errors.
				CurrentProject = projectInfo;
				CurrentProject.PropertyChanged += OnViewModelPropertyChanged;
				UpdateWindowTitle();
				AttributeGrid.ItemsSource = CurrentProject.Errors;

				if (CurrentProject.Errors.Count > 0)
				{
					// On load errors the info pane is pinned so the error list stays visible, and
					// no layers are created.
					PinInfoPane();
					return;
				}

				UnpinInfoPane();

				// CurrentProject.Uri must be absolute here, since its LocalPath is read.
				if (CurrentProject.BackgroundImage != null)
				{
					// copy images into the project path
					var path = Path.GetDirectoryName(CurrentProject.Uri.LocalPath);
					// Absolute image URIs keep only their file name; relative ones are already
					// relative to the project folder and stay as written.
					var localPath = CurrentProject.BackgroundImage.Uri.IsAbsoluteUri
						? Path.GetFileName(CurrentProject.BackgroundImage.Uri.LocalPath)
						: CurrentProject.BackgroundImage.Uri.OriginalString;

					var newFile = Path.Combine(path, localPath);
					// Example: project C:\maps\a.proj with image D:\img\bg.png copies it to
					// C:\maps\bg.png, overwriting any file there. An image already at that path,
					// compared case-insensitively, is not copied onto itself.
					if (CurrentProject.BackgroundImage.Uri.IsAbsoluteUri
						&& !string.Equals(Path.GetFullPath(CurrentProject.BackgroundImage.Uri.LocalPath), Path.GetFullPath(newFile), StringComparison.OrdinalIgnoreCase))
					{
						File.Copy(CurrentProject.BackgroundImage.Uri.LocalPath, newFile, true);
					}

					// The image is then referenced relative to the project folder, e.g. "bg.png".
					CurrentProject.BackgroundImage.Uri = new Uri(localPath, UriKind.Relative);
				}

				CreateProjectLayers();
			}
		}

		private void InitRulers(ProjectInfo projectInfo)
		{
			if (projectInfo != null)
			{
				GaugeRulers.UpdateMarkers(projectInfo);
			}
		}

		/// <summary>
		/// A Replace change carries both old and new items, so the old layer is removed before the
		/// new one is built. New layers get the item template and WireLayerEvents as their
		/// event-hookup callback.
		/// </summary>
		private void OnLayersChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
				foreach (LayerInfo oldItem in e.OldItems)
					RemoveLayer(oldItem);

			if (e.NewItems != null)
				foreach (LayerInfo newItem in e.NewItems)
					ProjectReader.CreateLayer(
						Map,
						newItem,
						Resources[ResourceKeys.LayerItemTemplate] as DataTemplate,
						WireLayerEvents);
		}

		private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only the HasChanges property affects the title, so the modified marker tracks
			// unsaved edits.
			if (e.PropertyName == ResourceKeys.HasChangesPropertyName) UpdateWindowTitle();
		}

		private void OnLoadLayerStarted(object sender, LoadLayerEventArgs e)
		{
			BusyIndicator.IsIndeterminate = true;
		}

		private void OnLoadProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			BusyIndicator.ProgressValue = e.ProgressPercentage;
		}

		private void OnLayerLoaded(object sender, LoadLayerEventArgs e)
		{
			// The indicator switches back to a determinate bar once a layer finishes, after
			// OnLoadLayerStarted made it indeterminate.
			BusyIndicator.IsIndeterminate = false;
			// A layer file that failed to load may come without a layer.
			if (e.Layer != null)
				BusyIndicator.BusyContent = string.Format(Messages.LocalizedString13, e.Layer.Name);
		}

		private void RaiseItemsChanged(NotifyCollectionChangedAction action, int index, bool recalc)
		{
			// The current item takes precedence over the selected provider as the collection that
			// is notified; nothing is raised while no points property is being drawn.
			INotifyPropertyChanged collection =
				(CurrentItem == null ? SelectedDataProvider : CurrentItem) as INotifyPropertyChanged;

			if (SelectedDataProvider != null && collection != null && !string.IsNullOrEmpty(LocationsPropertyName))
				RaiseControlPointUpdate(action, index, recalc, SelectedDataProvider, collection,
					LocationsPropertyName);
		}

		/// <summary>
		/// Fresh collections are assigned to the project before being filled, so the project holds
		/// the same instances that receive the ruler values. Example: horizontal indicators at 10
		/// and 25 give HorizontalMarkers {10, 25}. Needs a loaded project.
		/// </summary>
		private void SyncGaugeMarkers()
		{
			var markersHorizontal =
				new Collection<double>();
			CurrentProject.HorizontalMarkers = markersHorizontal;
			foreach (Marker indicator in GaugeRulers.HorizontalRuler.Scale.Indicators)
			{
				markersHorizontal.Add(indicator.Value);
			}

			var markersVertical =
				new Collection<double>();
			CurrentProject.VerticalMarkers = markersVertical;
			foreach (Marker indicator in GaugeRulers.VerticalRuler.Scale.Indicators)
			{
				markersVertical.Add(indicator.Value);
			}
		}

		private bool PromptSaveLocation()
		{
			var dlg = new SaveFileDialog { Filter = ResourceKeys.ProjectFileFilter };
			// The start folder is set only for an absolute URI; the file name comes from
			// OriginalString, so relative URIs still prefill it.
			if (CurrentProject.Uri != null)
			{
				if (CurrentProject.Uri.IsAbsoluteUri) dlg.InitialDirectory = Path.GetDirectoryName(CurrentProject.Uri.LocalPath);
				dlg.FileName = Path.GetFileName(CurrentProject.Uri.OriginalString);
			}

			var result = dlg.ShowDialog();
			// Returns true whenever the dialog is accepted, but the project URI changes only when
			// a file name was chosen.
			var accepted = result == true;
			if (accepted && !string.IsNullOrEmpty(dlg.FileName))
				CurrentProject.Uri = new Uri(dlg.FileName, UriKind.RelativeOrAbsolute);

			return accepted;
		}

		private void SetRoutePoint(PathFigureData figure)
		{
			// Collapses the route line onto the figure's end point.
			RouteLine.Point1 = ShapeGeometryHelper.GetEndPoint(figure);
			RouteLine.Point2 = RouteLine.Point1;
		}

		private void UpdateWindowTitle()
		{
			// Example result: the localized title, then the separator and project URI, then the
			// modified marker when HasChanges is true. A loaded project must have a non-null Uri.
			Title = Messages.LocalizedString03 + (CurrentProject != null
				? ResourceKeys.TitleSeparator + CurrentProject.Uri.ToString() + (CurrentProject.HasChanges ? ResourceKeys.ModifiedMarker : "")
				: "");
		}

		private void PinInfoPane()
		{
			InfoPane.IsPinned = true;
		}

		private void UnpinInfoPane()
		{
			InfoPane.IsPinned = false;
		}

		private void ShowErrorDialog(string message, string details)
		{
			var window = new ExceptionWindow();
			window.Title = Messages.LocalizedString09;
			var iconUri = new Uri(ResourceKeys.ApplicationIconUri, UriKind.RelativeOrAbsolute);
			window.Icon = BitmapFrame.Create(iconUri);

			// WPF cannot make a window that has not been shown the owner, so before loading the
			// dialog centers on the screen.
			if (IsLoaded)
			{
				window.Owner = this;
				window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			}
			else
			{
				window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			}

			window.Message = message;
			window.Details = details;
			window.MessageBoxButton = MessageBoxButton.OK;
			window.ShowDialog();
		}

		private void CloseProject()
		{
			if (CurrentProject != null)
			{
				RebuildGroupFromSelection();
				// Unsubscribing first keeps the RemoveAll below from reaching OnLayersChanged;
				// each layer's map content is removed explicitly in the loop.
				CurrentProject.Layers.CollectionChanged -= OnLayersChanged;

				foreach (LayerInfo layer in CurrentProject.Layers)
				{
					RemoveLayer(layer);
				}

				IListExtensions.RemoveAll(CurrentProject.Layers);

				// Only the first UriImageProvider is removed, and its bindings are cleared so it
				// no longer follows the closed project.
				var firstProvider =
					Map.Providers.Where(provider => provider is UriImageProvider).FirstOrDefault() as
						UriImageProvider;
				if (firstProvider != null)
				{
					Map.Providers.Remove(firstProvider);
					BindingOperations.ClearAllBindings(firstProvider);
				}

				Map.DataContext = null;
				LayerController.ClearSelection();
				LayerTree2.ItemsSource = null;
				CurrentProject = null;
			}
		}

		private void RefreshPropertyGrid(object item)
		{
			// The grid is cleared first, so an item that is not an ExtendedDataProvider, or one
			// without definitions, leaves it empty.
			ControlPointPropertyGrid.PropertyDefinitions.Clear();
			ControlPointPropertyGrid.Item = null;

			var dataProvider = item as ExtendedDataProvider;
			if (dataProvider == null) return;

			var definitions = PropertyGridBuilder.GetProviderDefinitions(dataProvider);
			if (definitions != null)
			{
				ControlPointPropertyGrid.PropertyDefinitions.AddRange(definitions);
				ControlPointPropertyGrid.Item = dataProvider;
			}
		}

		private void SetRouteEndPoint()
		{
			if (Locations != null && Locations.Count > 0)
			{
				RouteLine.Point1 = Locations[Locations.Count - 1];
			}
		}

		#endregion

		#region UI


		private void OnCanExecuteFillCommand(object sender, CanExecuteRoutedEventArgs e)
		{
			// Each fill command is enabled only while the matching fill is still null, so a fill
			// cannot be created twice. An unknown parameter leaves CanExecute false.
			FrameworkElement control = e.OriginalSource as FrameworkElement;
			if (control != null)
			{
				var parameter = e.Parameter as string;
				var dataContext = control.DataContext as LayerInfo;
				if (dataContext != null)
				{
					if (parameter == ResourceKeys.LayerFillQuery)
					{
						e.CanExecute = (dataContext.ShapeFill == null);
					}
					else if (parameter == ResourceKeys.LayerHighlightFillQuery)
					{
						e.CanExecute = (dataContext.HighlightFill == null);
					}
					else if (parameter == ResourceKeys.LayerSelectedFillQuery)
					{
						e.CanExecute = (dataContext.SelectedFill == null);
					}
					// A LayerInfo context ends the check here, so MapShapeData is tested only for
					// other contexts.
					return;
				}

				var actualDataContext = control.DataContext as MapShapeData;
				if (actualDataContext != null)
				{
					if (parameter == ResourceKeys.MapShapeFillQuery)
					{
						e.CanExecute = (actualDataContext.ShapeFill == null);
					}
					else if (parameter == ResourceKeys.MapShapeHighlightFillQuery)
					{
						e.CanExecute = (actualDataContext.HighlightFill == null);
					}
					else if (parameter == ResourceKeys.MapShapeSelectedFillQuery)
					{
						e.CanExecute = (actualDataContext.SelectedFill == null);
					}
				}
			}
		}

		private void OnExecuteFillCommand(object sender, ExecutedRoutedEventArgs e)
		{
			FrameworkElement control = e.OriginalSource as FrameworkElement;
			if (control != null)
			{
				var parameter = e.Parameter as string;
				var dataContext = control.DataContext as LayerInfo;
				if (dataContext != null)
				{
					if (parameter == ResourceKeys.LayerFillCommand)
					{
						// Layers get MapShapeDataFill objects, while map shapes below get
						// MapShapeFill objects.
						dataContext.ShapeFill = new MapShapeDataFill();
					}
					else if (parameter == ResourceKeys.LayerHighlightFillCommand)
					{
						dataContext.HighlightFill = new MapShapeDataFill();
					}
					else if (parameter == ResourceKeys.LayerSelectedFillCommand)
					{
						dataContext.SelectedFill = new MapShapeDataFill();
					}
					return;
				}

				var actualDataContext = control.DataContext as MapShapeData;
				if (actualDataContext != null)
				{
					if (parameter == ResourceKeys.MapShapeFillCommand)
					{
						actualDataContext.ShapeFill = new MapShapeFill();
					}
					else if (parameter == ResourceKeys.MapShapeHighlightFillCommand)
					{
						actualDataContext.HighlightFill = new MapShapeFill();
					}
					else if (parameter == ResourceKeys.MapShapeSelectedFillCommand)
					{
						actualDataContext.SelectedFill = new MapShapeFill();
					}

					// Resetting the item to null and back makes the property grid rebuild and show
					// the new fill.
					ShapePropertyGrid.Item = null;
					ShapePropertyGrid.Item = actualDataContext;
				}
			}
		}

		private void CanExecuteAlways3(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		private void OnArrangeItemExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			FrameworkElement control = e.OriginalSource as FrameworkElement;
			if (control != null)
			{
				ExtendedDataProvider provider = control.DataContext as ExtendedDataProvider;
				if (provider != null)
				{
					// A provider with no layer is ignored.
					if (provider.Layer != null)
					{
						provider.Layer.ArrangeItem(provider);
					}
				}
			}
		}

		private void CanExecuteArrange(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		/// <summary>
		/// Specific action when the Copy to clipboard menu item is executed.
		/// </summary>
		private void OnCopyErrorExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// Expects the command to come from a RadMenuItem inside a RadContextMenu; the clicked
			// grid row gives the error.
			RadMenuItem roundedItem = e.OriginalSource as RadMenuItem;
			GridViewRow row = (roundedItem.Menu as RadContextMenu).GetClickedElement<GridViewRow>();
			if (row != null)
			{
				// Only rows bound to an Exception are copied, using the text from
				// BuildExceptionDetails.
				Exception exception = row.DataContext as Exception;
				if (null != exception)
				{
					Clipboard.SetDataObject(BuildExceptionDetails(exception));
				}
			}
		}

		/// <summary>
		/// Copy any exceptions to the clipboard
		/// </summary>
		private void CanExecuteCopyError(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
		}

		#endregion
	}
}
