/*
 * Converts longitude and latitude in degrees between WGS 84, GCJ-02 and BD-09, and between degrees
 * and spherical Mercator metres. WGS 84 to GCJ-02 adds an offset built from two
 * polynomial-plus-sine series. BD-09 is reached by perturbing the GCJ-02 point in polar form. The
 * reverse GCJ-02 step has no closed form, so FromGCJ02 repeats ToGCJ02 until the result converges.
 * The methods keep no state and return their results through out parameters.
 */
using System;

namespace City.CaseManager
{
    /// <summary>
    /// 互联网地图坐标换算：WGS 84 与 GCJ-02（谷歌中国、高德）、BD-09（百度）经纬度互换，以及球面墨卡托（Web 墨卡托）正反算。
    /// 经纬度单位为度，墨卡托坐标单位为米。
    /// </summary>
    public static class BaiduConvert
    {
        /// <summary>
        /// GcjA and GcjEE equal the a and e2 that Ellipsoid computes for Beijing54: 6378245 with
        /// inverse flattening 298.3 gives e2 ≈ 0.0066934216.
        /// </summary>
        private const double GcjA = 6378245.0;                  //GCJ-02 所用克拉索夫斯基椭球长半轴
        private const double GcjEE = 0.00669342162296594323;    //GCJ-02 所用偏心率平方
        /// <summary>
        /// Equals π·3000/180 and is used only as a multiplier inside the sine and cosine
        /// perturbations of the two BD-09 methods.
        /// </summary>
        private const double BaiduXPi = Math.PI * 3000.0 / 180.0;
        /// <summary>
        /// Sphere radius for the Mercator pair; ToMercator(180, 0) gives x = π·6378137 ≈
        /// 20037508.34 m.
        /// </summary>
        private const double MercatorRadius = 6378137.0;

        #region GCJ-02

        /// <summary>
        /// A plain bounding-box test on degrees. Points outside it skip the GCJ-02 offset, and
        /// FromGCJ02 then stops on its first pass because the forward error is zero.
        /// </summary>
        private static bool OutOfChina(double lng, double lat)
        {
            return lng < 72.004 || lng > 137.8347 || lat < 0.8293 || lat > 55.8271;
        }

        /// <summary>
        /// TransformLat and TransformLng take the point relative to (105, 35) and return an offset
        /// in metres, which ToGCJ02 turns into degrees.
        /// </summary>
        private static double TransformLat(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * Math.PI) + 40.0 * Math.Sin(y / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * Math.PI) + 320.0 * Math.Sin(y * Math.PI / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        private static double TransformLng(double x, double y)
        {
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * Math.PI) + 40.0 * Math.Sin(x / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * Math.PI) + 300.0 * Math.Sin(x / 30.0 * Math.PI)) * 2.0 / 3.0;
            return ret;
        }

        /// <summary>
        /// WGS 84 转 GCJ-02
        /// </summary>
        public static void ToGCJ02(double lng, double lat, out double gcjLng, out double gcjLat)
        {
            if (OutOfChina(lng, lat))
            {
                gcjLng = lng;
                gcjLat = lat;
                return;
            }
            double dLat = TransformLat(lng - 105.0, lat - 35.0);
            double dLng = TransformLng(lng - 105.0, lat - 35.0);
            double radLat = lat / 180.0 * Math.PI;
            double magic = Math.Sin(radLat);
            // magic becomes 1 − e²·sin²B. The meridian radius is M = a(1−e²)/magic^1.5 and the
            // prime-vertical radius is N = a/√magic, so the next two lines divide the metre
            // offsets by M and by N·cosB and scale them to degrees.
            magic = 1 - GcjEE * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            dLat = (dLat * 180.0) / ((GcjA * (1 - GcjEE)) / (magic * sqrtMagic) * Math.PI);
            dLng = (dLng * 180.0) / (GcjA / sqrtMagic * Math.Cos(radLat) * Math.PI);
            gcjLng = lng + dLng;
            gcjLat = lat + dLat;
        }

        /// <summary>
        /// GCJ-02 转 WGS 84（迭代求 ToGCJ02 的逆）
        /// </summary>
        public static void FromGCJ02(double gcjLng, double gcjLat, out double lng, out double lat)
        {
            // Fixed-point iteration that starts from the GCJ-02 point itself. Each pass maps the
            // guess forward and subtracts the forward error, and it stops after 30 passes or once
            // both errors are under 1e-12 degrees.
            lng = gcjLng;
            lat = gcjLat;
            for (int i = 0; i < 30; i++)
            {
                double tLng, tLat;
                ToGCJ02(lng, lat, out tLng, out tLat);
                double dLng = tLng - gcjLng, dLat = tLat - gcjLat;
                lng -= dLng;
                lat -= dLat;
                if (Math.Abs(dLng) < 1e-12 && Math.Abs(dLat) < 1e-12)
                    break;
            }
        }

        #endregion

        #region BD-09

        /// <summary>
        /// WGS 84 转 BD-09（经 GCJ-02）
        /// </summary>
        public static void ToBaidu09(double lng, double lat, out double bdLng, out double bdLat)
        {
            double x, y;
            ToGCJ02(lng, lat, out x, out y);
            // The GCJ-02 point is treated as a polar vector. Its radius and angle are nudged by
            // small sine and cosine terms, and it is then shifted by 0.0065 and 0.006 degrees.
            double z = Math.Sqrt(x * x + y * y) + 0.00002 * Math.Sin(y * BaiduXPi);
            double theta = Math.Atan2(y, x) + 0.000003 * Math.Cos(x * BaiduXPi);
            bdLng = z * Math.Cos(theta) + 0.0065;
            bdLat = z * Math.Sin(theta) + 0.006;
        }

        /// <summary>
        /// BD-09 转 WGS 84（经 GCJ-02）
        /// </summary>
        public static void FromBaidu09(double bdLng, double bdLat, out double lng, out double lat)
        {
            // Undoes ToBaidu09's steps in reverse order: remove the shift, subtract the polar
            // perturbations evaluated at the shifted point, then invert GCJ-02 iteratively.
            double x = bdLng - 0.0065, y = bdLat - 0.006;
            double z = Math.Sqrt(x * x + y * y) - 0.00002 * Math.Sin(y * BaiduXPi);
            double theta = Math.Atan2(y, x) - 0.000003 * Math.Cos(x * BaiduXPi);
            FromGCJ02(z * Math.Cos(theta), z * Math.Sin(theta), out lng, out lat);
        }

        #endregion

        #region 球面墨卡托

        /// <summary>
        /// 经纬度（度）转球面墨卡托（米）
        /// </summary>
        public static void ToMercator(double lng, double lat, out double x, out double y)
        {
            x = lng * Math.PI / 180.0 * MercatorRadius;
            // Latitude must stay below ±90, where the tangent becomes unbounded; latitude 0 gives
            // y = 0.
            y = Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360.0)) * MercatorRadius;
        }

        /// <summary>
        /// 球面墨卡托（米）转经纬度（度）
        /// </summary>
        public static void FromMercator(double x, double y, out double lng, out double lat)
        {
            lng = x / MercatorRadius * 180.0 / Math.PI;
            // Inverse Gudermannian: y = 0 gives latitude 0, and a ToMercator result fed back here
            // returns the input point up to rounding.
            lat = (2 * Math.Atan(Math.Exp(y / MercatorRadius)) - Math.PI / 2) * 180.0 / Math.PI;
        }

        #endregion
    }
}
