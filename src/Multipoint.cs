/*
 * A geometry made of a list of points. readJson replaces the list with what pointsFromJson builds
 * from the "points" value, and toJson writes pointsToJson of the list under the same key; both
 * hand the JSON object to the base sr helpers. Clone copies each point.
 */
using System;
using System.Collections.Generic;
using System.Json;

namespace City.CaseManager
{
    public class Multipoint : Geometry
    {
        public List<MapPoint> points = new List<MapPoint>();

        #region Implement Clone
        public override Geometry Clone()
        {
            Multipoint clone = new Multipoint();
            // ConvertAll with a Clone per point gives the copy its own MapPoint objects, so moving
            // a point in one list leaves the other unchanged; the cast is needed because Clone
            // returns Geometry.
            clone.points = points.ConvertAll(p => (MapPoint)p.Clone());
            return clone;
        }
        #endregion

        #region Geometry Impl
        public override void readJson(JsonObject jo)
        {
            // Replaces the list reference instead of adding to it, so a second readJson does not
            // append to the points already held.
            points = pointsFromJson(jo["points"]);
            srFromJson(jo);
        }

        public override JsonObject toJson()
        {
            JsonObject jo = new JsonObject();
            jo["points"] = pointsToJson(points);
            this.srToJson(jo);
            return jo;
        }

        public override string Type
        {
            get
            {
                return Geometry.MULTIPOINT;
            }
        }
        #endregion
    }
}
