/*
 * Holds the settings for recognizing polygons in an image and exposes each as a property that
 * raises PropertyChanged on every assignment, so data bindings can follow edits. The constructor
 * fills defaults, ToXml saves ten of the settings as attributes of one element, and FromXml reads
 * the same attributes back through the property setters. Center, IsBusy, ExtendedPropertyName and
 * PolygonNameFormat are not saved, so they keep their current values across a reload.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Xml.Linq;
using Telerik.Windows.Controls.Map;

namespace Cylarel.MapShapeData.Common
{
    public class RecognitionOptions : INotifyPropertyChanged
    {
        private Size geoSize;
        private Location center;
        private double resampleRate;
        private double pixelDifference;
        private double polygonTolerance;
        private int minSegmentSize;
        private bool isGaussEnabled;
        private int gaussKernelSize;
        private double gaussSigma;
        private bool isEdgeSegmentationEnabled;
        private double edgeThreshold;
        private bool isBusy;
        private string extendedPropertyName;
        /// <summary>
        /// Used as a format pattern whose {0} placeholder takes a value, so "Polygon_{0}" with 3
        /// gives "Polygon_3"; it is set only here, not in SetDefaults.
        /// </summary>
        private string polygonNameFormat = "Polygon_{0}";

        public event PropertyChangedEventHandler PropertyChanged;

        public RecognitionOptions()
        {
            // SetDefaults assigns through the properties, but no handler can be attached yet, so
            // these notifications reach nobody.
            SetDefaults();
        }

        /// <summary>
        /// Like every setter below, this raises PropertyChanged even when the new value equals the
        /// old one.
        /// </summary>
        public Location Center
        {
            get { return center; }
            set
            {
                center = value;
                OnPropertyChanged("Center");
            }
        }

        public double EdgeThreshold
        {
            get { return edgeThreshold; }
            set
            {
                edgeThreshold = value;
                OnPropertyChanged("EdgeThreshold");
            }
        }

        public string ExtendedPropertyName
        {
            get { return extendedPropertyName; }
            set
            {
                extendedPropertyName = value;
                OnPropertyChanged("ExtendedPropertyName");
            }
        }

        public int GaussKernelSize
        {
            get { return gaussKernelSize; }
            set
            {
                gaussKernelSize = value;
                OnPropertyChanged("GaussKernelSize");
            }
        }

        public double GaussSigma
        {
            get { return gaussSigma; }
            set
            {
                gaussSigma = value;
                OnPropertyChanged("GaussSigma");
            }
        }

        public Size GeoSize
        {
            get { return geoSize; }
            set
            {
                geoSize = value;
                OnPropertyChanged("GeoSize");
            }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public bool IsEdgeSegmentationEnabled
        {
            get { return isEdgeSegmentationEnabled; }
            set
            {
                isEdgeSegmentationEnabled = value;
                OnPropertyChanged("IsEdgeSegmentationEnabled");
            }
        }

        public bool IsGaussEnabled
        {
            get { return isGaussEnabled; }
            set
            {
                isGaussEnabled = value;
                OnPropertyChanged("IsGaussEnabled");
            }
        }

        public int MinSegmentSize
        {
            get { return minSegmentSize; }
            set
            {
                minSegmentSize = value;
                OnPropertyChanged("MinSegmentSize");
            }
        }

        public double PixelDifference
        {
            get { return pixelDifference; }
            set
            {
                pixelDifference = value;
                OnPropertyChanged("PixelDifference");
            }
        }

        public string PolygonNameFormat
        {
            get { return polygonNameFormat; }
            set
            {
                polygonNameFormat = value;
                OnPropertyChanged("PolygonNameFormat");
            }
        }

        public double PolygonTolerance
        {
            get { return polygonTolerance; }
            set
            {
                polygonTolerance = value;
                OnPropertyChanged("PolygonTolerance");
            }
        }

        public double ResampleRate
        {
            get { return resampleRate; }
            set
            {
                resampleRate = value;
                OnPropertyChanged("ResampleRate");
            }
        }

        /// <summary>
        /// The attribute names differ from some property names (SegmentSize, Tolerance,
        /// EdgeEnabled, CannyThreshold), so they must be kept in step with ToXml; the element name
        /// is not checked. A missing attribute makes Attribute return null, and reading Value then
        /// throws. Properties are assigned in order, so a parse failure partway leaves the earlier
        /// ones already changed.
        /// </summary>
        public void FromXml(XElement xOptions)
        {
            GeoSize = Size.Parse(xOptions.Attribute("GeoSize").Value);
            // ToXml writes doubles in the invariant XML format, so parsing with InvariantCulture
            // reads 0.5 back as 0.5 whatever the machine's decimal separator is.
            ResampleRate = Double.Parse(xOptions.Attribute("ResampleRate").Value, CultureInfo.InvariantCulture);
            PixelDifference = Double.Parse(xOptions.Attribute("PixelDifference").Value, CultureInfo.InvariantCulture);
            MinSegmentSize = Int32.Parse(xOptions.Attribute("SegmentSize").Value);
            PolygonTolerance = Double.Parse(xOptions.Attribute("Tolerance").Value, CultureInfo.InvariantCulture);
            // XAttribute writes booleans as lower-case "true" or "false", which Boolean.Parse
            // accepts because it ignores case.
            IsGaussEnabled = Boolean.Parse(xOptions.Attribute("GaussEnabled").Value);
            GaussKernelSize = Int32.Parse(xOptions.Attribute("GaussKernelSize").Value);
            GaussSigma = Double.Parse(xOptions.Attribute("GaussSigma").Value, CultureInfo.InvariantCulture);
            IsEdgeSegmentationEnabled = Boolean.Parse(xOptions.Attribute("EdgeEnabled").Value);
            EdgeThreshold = Double.Parse(xOptions.Attribute("CannyThreshold").Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The string passed must match the property name exactly, or bound listeners will not
        /// recognize which property changed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Center, PolygonTolerance and ExtendedPropertyName are left out, so a new instance keeps
        /// their type defaults, for example a tolerance of 0.
        /// </summary>
        private void SetDefaults()
        {
            GeoSize = new Size(5000, 5000);
            ResampleRate = 1;
            PixelDifference = 10;
            MinSegmentSize = 100;
            IsGaussEnabled = true;
            GaussKernelSize = 3;
            GaussSigma = 1;
            IsEdgeSegmentationEnabled = false;
            EdgeThreshold = 30;
        }

        public XElement ToXml()
        {
            // Doubles, ints and booleans passed to XAttribute are formatted by XmlConvert,
            // independent of the current culture; GeoSize is formatted explicitly with the
            // invariant culture, giving "5000,5000" for the default size.
            return new XElement("RecognitionProperties",
                new XAttribute("GeoSize", GeoSize.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("ResampleRate", ResampleRate),
                new XAttribute("PixelDifference", PixelDifference),
                new XAttribute("SegmentSize", MinSegmentSize),
                new XAttribute("Tolerance", PolygonTolerance),
                new XAttribute("GaussEnabled", IsGaussEnabled),
                new XAttribute("GaussKernelSize", GaussKernelSize),
                new XAttribute("GaussSigma", GaussSigma),
                new XAttribute("EdgeEnabled", IsEdgeSegmentationEnabled),
                new XAttribute("CannyThreshold", EdgeThreshold));
        }
    }
}
