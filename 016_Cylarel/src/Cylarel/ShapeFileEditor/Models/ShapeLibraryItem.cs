using System;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using System.Xml.Serialization;
using Telerik.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Models
{
    public class ShapeLibraryItem : ViewModelBase
    {
        /// <summary>
        /// Holds the owning library weakly, so an item does not keep its library alive.
        /// </summary>
        private WeakReference _weakReferenceLibrary;
        private bool _editAfterDrop;
        private string _header;
        private BitmapSource _imageSource;
        private object _data;
        private XElement _path;
        private Uri _uri;

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        public object Data
        {
            get { return this._data; }
            set
            {
                this._data = value;
                // Each setter raises a notification under a ResourceKeys name, so bindings only
                // update if that key matches the property name.
                this.OnPropertyChanged(ResourceKeys.Text56);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [edit after drop].
        /// </summary>
        /// <value><c>true</c> if [edit after drop]; otherwise, <c>false</c>.</value>
        public bool EditAfterDrop
        {
            get { return this._editAfterDrop; }
            set
            {
                this._editAfterDrop = value;
                this.OnPropertyChanged(ResourceKeys.Text57);
            }
        }

        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        /// <value>The header.</value>
        public string Header
        {
            get { return this._header; }
            set
            {
                this._header = value;
                this.OnPropertyChanged(ResourceKeys.Text58);
            }
        }

        /// <summary>
        /// Gets or sets the image source.
        /// </summary>
        /// <value>The image source.</value>
        public BitmapSource ImageSource
        {
            get { return this._imageSource; }
            set
            {
                this._imageSource = value;
                this.OnPropertyChanged(ResourceKeys.Text59);
            }
        }

        /// <summary>
        /// Gets or sets the XML content.
        /// </summary>
        /// <value>The XML content.</value>
        internal XElement XmlContent
        {
            // Unlike the public properties, XmlContent and ImageUri raise no change notification,
            // so bindings to them do not refresh.
            get { return this._path; }
            set { this._path = value; }
        }

        /// <summary>
        /// Gets or sets the library.
        /// </summary>
        /// <value>The library.</value>
        internal ShapeTemplateLibrary Library
        {
            get
            {
                // Returns null when no library was set or the library has already been collected;
                // callers must handle both.
                if (this._weakReferenceLibrary != null)
                {
                    return (this._weakReferenceLibrary.IsAlive) ? this._weakReferenceLibrary.Target as ShapeTemplateLibrary : null;
                }

                return null;
            }

            // Assigning null drops the reference instead of wrapping null.
            set { this._weakReferenceLibrary = value != null ? new WeakReference(value) : null; }
        }

        /// <summary>
        /// Gets or sets the URI.
        /// </summary>
        /// <value>The URI.</value>
        internal Uri ImageUri
        {
            get { return this._uri; }
            set { this._uri = value; }
        }
    }
}
