/*
 * A geometry made of paths, each a list of MapPoint, read and written under the "paths" key. It
 * uses the same base helpers pathsFromJson, pathsToJson and clonePaths as Polygon and differs from
 * it only in that key, the field name and the Type it returns.
 */
using System;
using System.Collections.Generic;
using System.Json;

namespace City.CaseManager
{
    public class Polyline : Geometry
    {
        public List<List<MapPoint>> paths = new List<List<MapPoint>>();

        #region Implement Clone
        public override Geometry Clone()
        {
            Polyline clone = new Polyline();
            clone.paths = clonePaths(paths);
            return clone;
        }
        #endregion

        #region Geometry Impl
        public override void readJson(JsonObject jo)
        {
            // Replaces paths wholesale with the list that pathsFromJson returns, so any earlier
            // paths are dropped.
            paths = pathsFromJson(jo["paths"]);
            srFromJson(jo);
        }

        public override JsonObject toJson()
        {
            JsonObject jo = new JsonObject();
            jo["paths"] = pathsToJson(paths);
            this.srToJson(jo);
            return jo;
        }

        public override string Type
        {
            get
            {
                return Geometry.POLYLINE;
            }
        }
        #endregion
    }
}
