// Stand-in for Telerik's map projection types: ISpatialReference and a spherical Mercator projection
// (logical coordinates 0..1 from the north-west corner of the world), written from the callers in
// this repository with the standard Web Mercator formulas.
using System;
using System.Windows;

namespace Telerik.Windows.Controls.Map
{
    public interface ISpatialReference
    {
        double MinLatitude { get; }

        double MaxLatitude { get; }

        double MinLongitude { get; }

        double MaxLongitude { get; }

        Point GeographicToLogical(Location geographicPoint);

        Location LogicalToGeographic(Point logicalPoint);
    }

    public class MercatorProjection : ISpatialReference
    {
        private const double EarthRadiusKm = 6378.137;

        public double MinLatitude { get { return -85.05112878; } }

        public double MaxLatitude { get { return 85.05112878; } }

        public double MinLongitude { get { return -180; } }

        public double MaxLongitude { get { return 180; } }

        public Point GeographicToLogical(Location geographicPoint)
        {
            double latitude = Math.Max(MinLatitude, Math.Min(MaxLatitude, geographicPoint.Latitude));
            double sinLatitude = Math.Sin(latitude * Math.PI / 180);
            double x = (geographicPoint.Longitude + 180) / 360;
            double y = 0.5 - Math.Log((1 + sinLatitude) / (1 - sinLatitude)) / (4 * Math.PI);
            return new Point(x, y);
        }

        public Location LogicalToGeographic(Point logicalPoint)
        {
            double longitude = logicalPoint.X * 360 - 180;
            double latitude = 90 - 360 * Math.Atan(Math.Exp((logicalPoint.Y - 0.5) * 2 * Math.PI)) / Math.PI;
            return new Location(latitude, longitude);
        }

        /// <summary>Converts a size in degrees at a location into kilometres on the sphere.</summary>
        internal static Size DegreesToKilometers(Location location, Size geoSize)
        {
            double kmPerDegree = EarthRadiusKm * Math.PI / 180;
            double width = geoSize.Width * kmPerDegree * Math.Cos(location.Latitude * Math.PI / 180);
            return new Size(Math.Abs(width), Math.Abs(geoSize.Height * kmPerDegree));
        }

        /// <summary>Converts a size in kilometres at a location into degrees on the sphere.</summary>
        internal static Size KilometersToDegrees(Location location, double widthKm, double heightKm)
        {
            double kmPerDegree = EarthRadiusKm * Math.PI / 180;
            double cos = Math.Max(1e-9, Math.Cos(location.Latitude * Math.PI / 180));
            return new Size(Math.Abs(widthKm / (kmPerDegree * cos)), Math.Abs(heightKm / kmPerDegree));
        }
    }

    public static class SpatialReferenceExtensions
    {
        public static Size GetSizeInKilometers(this ISpatialReference spatialReference, Location location, Size geoSize)
        {
            return MercatorProjection.DegreesToKilometers(location, geoSize);
        }
    }
}
