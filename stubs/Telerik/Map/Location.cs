// Stand-in for Telerik's map Location, LocationRect and LocationCollection: geographic values
// (latitude, longitude in degrees) written from the callers in this repository. The text form is
// "latitude,longitude" in the invariant culture; a collection is such pairs separated by spaces.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;

namespace Telerik.Windows.Controls.Map
{
    public struct Location
    {
        public static readonly Location Empty = new Location(double.NaN, double.NaN);

        public Location(double latitude, double longitude)
            : this()
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public bool IsEmpty
        {
            get { return double.IsNaN(Latitude) || double.IsNaN(Longitude); }
        }

        public static bool operator ==(Location left, Location right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Location left, Location right)
        {
            return !left.Equals(right);
        }

        /// <summary>X is the longitude and Y the latitude.</summary>
        public static explicit operator Point(Location location)
        {
            return new Point(location.Longitude, location.Latitude);
        }

        public static Location Parse(string source)
        {
            double[] values = ParseNumbers(source);
            if (values.Length != 2)
            {
                throw new FormatException("A location is written as 'latitude,longitude': " + source);
            }

            return new Location(values[0], values[1]);
        }

        /// <summary>The map position of a point of the map control.</summary>
        public static Location GetCoordinates(RadMap map, Point point)
        {
            return map.ToLocation(point);
        }

        /// <summary>The point of the map control where this location is shown.</summary>
        public Point GetPoint(RadMap map)
        {
            return map.ToPoint(this);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Location))
            {
                return false;
            }

            var other = (Location)obj;
            return Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);
        }

        public override int GetHashCode()
        {
            return Latitude.GetHashCode() ^ (Longitude.GetHashCode() << 1);
        }

        public override string ToString()
        {
            return Latitude.ToString("R", CultureInfo.InvariantCulture) + "," + Longitude.ToString("R", CultureInfo.InvariantCulture);
        }

        internal static double[] ParseNumbers(string source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            string[] parts = source.Split(new[] { ',', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var values = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                values[i] = double.Parse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            return values;
        }
    }

    /// <summary>
    /// A geographic rectangle. The corners are kept ordered, so North is never below South and
    /// West never right of East.
    /// </summary>
    public struct LocationRect
    {
        private double north;
        private double west;
        private double south;
        private double east;
        private object mapControl;

        public LocationRect(Location first, Location second)
            : this()
        {
            north = Math.Max(first.Latitude, second.Latitude);
            south = Math.Min(first.Latitude, second.Latitude);
            west = Math.Min(first.Longitude, second.Longitude);
            east = Math.Max(first.Longitude, second.Longitude);
        }

        public double North { get { return north; } }

        public double South { get { return south; } }

        public double West { get { return west; } }

        public double East { get { return east; } }

        public Location Northwest { get { return new Location(north, west); } }

        public Location Southeast { get { return new Location(south, east); } }

        public Location Center
        {
            get { return new Location((north + south) / 2, (west + east) / 2); }
        }

        /// <summary>Width is the span of longitude, Height the span of latitude.</summary>
        public Size GeoSize
        {
            get { return new Size(east - west, north - south); }
        }

        /// <summary>The map the rectangle is measured on.</summary>
        public RadMap MapControl
        {
            get { return mapControl as RadMap; }
            set { mapControl = value; }
        }

        public bool Contains(Location location)
        {
            return location.Latitude <= north && location.Latitude >= south
                && location.Longitude >= west && location.Longitude <= east;
        }

        public override string ToString()
        {
            return Northwest + " " + Southeast;
        }
    }

    public class LocationCollection : ObservableCollection<Location>
    {
        /// <summary>Reads pairs "latitude,longitude" separated by spaces.</summary>
        public static LocationCollection Parse(string source)
        {
            double[] values = Location.ParseNumbers(source);
            if (values.Length % 2 != 0)
            {
                throw new FormatException("Locations are written as pairs 'latitude,longitude': " + source);
            }

            var result = new LocationCollection();
            for (int i = 0; i < values.Length; i += 2)
            {
                result.Add(new Location(values[i], values[i + 1]));
            }

            return result;
        }

        public override string ToString()
        {
            return string.Join(" ", this);
        }
    }
}
