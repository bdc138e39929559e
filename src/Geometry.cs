using System;
using System.Collections.Generic;
using System.Json;

namespace City.CaseManager
{
    /// <summary>
    /// 图元基类，Json 格式与 ArcGIS 相同：{x,y}、{points}、{paths}、{rings}、{xmin,ymin,xmax,ymax}、{x,y,radius}。
    /// </summary>
    public abstract class Geometry
    {
        /// <summary>
        /// These tags come only from each subclass's Type property. They are never written into the
        /// Json, so fromJson cannot use them.
        /// </summary>
        public const string POINT = "civGeometryPoint";
        public const string MULTIPOINT = "civGeometryMultipoint";
        public const string POLYLINE = "civGeometryPolyline";
        public const string POLYGON = "civGeometryPolygon";
        public const string ENVELOPE = "civGeometryEnvelope";
        public const string CIRCLE = "civGeometryCircle";

        public JsonObject spatialReference = null;

        public abstract Geometry Clone();
        public abstract void readJson(JsonObject jo);
        public abstract JsonObject toJson();
        public abstract string Type { get; }

        protected void srFromJson(JsonObject jo)
        {
            // Reset first so that reading into a reused instance does not keep an earlier
            // reference. A spatialReference value that is not an object is ignored.
            spatialReference = null;
            if (jo.HasProperty("spatialReference") && jo["spatialReference"].IsJsonObject)
                spatialReference = jo["spatialReference"] as JsonObject;
        }

        protected void srToJson(JsonObject jo)
        {
            // The key is left out entirely when no reference is set.
            if (spatialReference != null)
                jo["spatialReference"] = spatialReference;
        }

        /// <summary>
        /// 由 Json 对象创建图元，Json 中没有类型标记，按其成员区分。
        /// </summary>
        public static Geometry fromJson(JsonObject jo)
        {
            Geometry geometry;
            // Order matters here. A circle also carries x and y, so radius must be tested before
            // the point check, or circles would be read as points.
            if (jo.HasProperty("radius"))
                geometry = new Circle();
            else if (jo.HasProperty("x") && jo.HasProperty("y"))
                geometry = new MapPoint();
            else if (jo.HasProperty("points"))
                geometry = new Multipoint();
            else if (jo.HasProperty("paths"))
                geometry = new Polyline();
            else if (jo.HasProperty("rings"))
                geometry = new Polygon();
            else if (jo.HasProperty("xmin"))
                geometry = new Extent();
            else
                throw new NotSupportedException("无法识别的 Geometry: " + jo.ToString());

            geometry.readJson(jo);
            return geometry;
        }

        protected static List<MapPoint> pointsFromJson(JsonProperty array)
        {
            List<MapPoint> points = new List<MapPoint>();
            foreach (JsonProperty xy in array)
            {
                List<double> values = new List<double>();
                foreach (JsonProperty value in xy)
                    values.Add((double)value);
                // Each entry needs at least two numbers. Extra values such as z are dropped, and
                // fewer than two throw ArgumentOutOfRangeException.
                points.Add(new MapPoint(values[0], values[1]));
            }
            return points;
        }

        protected static JsonArray pointsToJson(List<MapPoint> points)
        {
            JsonArray array = new JsonArray();
            foreach (MapPoint point in points)
            {
                JsonArray xy = new JsonArray();
                xy.Add(point.x);
                xy.Add(point.y);
                array.Add(xy);
            }
            return array;
        }

        protected static List<List<MapPoint>> pathsFromJson(JsonProperty array)
        {
            List<List<MapPoint>> paths = new List<List<MapPoint>>();
            foreach (JsonProperty path in array)
                paths.Add(pointsFromJson(path));
            return paths;
        }

        protected static JsonArray pathsToJson(List<List<MapPoint>> paths)
        {
            JsonArray array = new JsonArray();
            foreach (List<MapPoint> path in paths)
                array.Add(pointsToJson(path));
            return array;
        }

        protected static List<List<MapPoint>> clonePaths(List<List<MapPoint>> paths)
        {
            List<List<MapPoint>> clone = new List<List<MapPoint>>();
            foreach (List<MapPoint> path in paths)
                clone.Add(path.ConvertAll(p => (MapPoint)p.Clone()));
            return clone;
        }
    }
}
