// Stand-in for the location-check SDK (part of the Android host stand-in, stubs/Android). It has
// no location service behind it: it answers from the phone's position (Android.Locations) and one
// permitted area, a circle given by CALVAVIO_PERMITTED_AREA ("latitude,longitude,radius km"; by
// default 150 km around Atlantic City).
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.Locations;

namespace JavaSide.Com.Geocomply
{
    public class GeolocationResult
    {
        public bool IsInPermittedArea { get; set; }
        public string Reason { get; set; }
        public string Packet { get; set; }
    }

    public sealed class GeoComplyClient
    {
        public static GeoComplyClient Instance { get; } = new GeoComplyClient();

        readonly double _latitude, _longitude, _radiusKm;

        GeoComplyClient()
        {
            string[] area = (Environment.GetEnvironmentVariable("CALVAVIO_PERMITTED_AREA") ?? "39.3643,-74.4229,150").Split(',');
            _latitude = double.Parse(area[0], CultureInfo.InvariantCulture);
            _longitude = double.Parse(area[1], CultureInfo.InvariantCulture);
            _radiusKm = double.Parse(area[2], CultureInfo.InvariantCulture);
        }

        public Task<GeolocationResult> RequestGeolocation(string reason)
        {
            Location here = LocationManager.Instance.GetLastKnownLocation("gps");
            if (here == null)
                return Task.FromResult(new GeolocationResult { Reason = "no location" });
            double distance = DistanceKm(here.Latitude, here.Longitude, _latitude, _longitude);
            return Task.FromResult(new GeolocationResult
            {
                IsInPermittedArea = distance <= _radiusKm,
                Reason = reason,
                Packet = FormattableString.Invariant($"{here.Latitude:F4},{here.Longitude:F4};{distance:F1}km"),
            });
        }

        static double DistanceKm(double lat1, double lon1, double lat2, double lon2)
        {
            double r(double d) => d * Math.PI / 180;
            double a = Math.Pow(Math.Sin(r(lat2 - lat1) / 2), 2) + Math.Cos(r(lat1)) * Math.Cos(r(lat2)) * Math.Pow(Math.Sin(r(lon2 - lon1) / 2), 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
