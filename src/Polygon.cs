/*
 * A geometry made of rings, each a list of MapPoint. readJson and toJson convert the rings list
 * through the base pathsFromJson and pathsToJson under the "rings" key, followed by the sr
 * helpers, and Clone gives the copy the list that clonePaths returns.
 */
using System;
using System.Collections.Generic;
using System.Json;

namespace City.CaseManager
{
    public class Polygon : Geometry
    {
        /// <summary>
        /// The outer list holds rings and each inner list the points of one ring; it starts empty
        /// rather than null, so points can be added to a new polygon without first creating the
        /// list.
        /// </summary>
        public List<List<MapPoint>> rings = new List<List<MapPoint>>();

        #region Implement Clone
        public override Geometry Clone()
        {
            Polygon clone = new Polygon();
            clone.rings = clonePaths(rings);
            return clone;
        }
        #endregion

        #region Geometry Impl
        public override void readJson(JsonObject jo)
        {
            rings = pathsFromJson(jo["rings"]);
            srFromJson(jo);
        }

        public override JsonObject toJson()
        {
            JsonObject jo = new JsonObject();
            jo["rings"] = pathsToJson(rings);
            this.srToJson(jo);
            return jo;
        }

        public override string Type
        {
            get
            {
                return Geometry.POLYGON;
            }
        }
        #endregion
    }
}
