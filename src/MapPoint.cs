/*
 * A point geometry holding one x/y pair. readJson takes the numbers from the "x" and "y" keys and
 * then passes the same object to the base srFromJson. toJson builds a fresh object the same way
 * before srToJson. Clone copies the two coordinates into a new MapPoint.
 */
using System;
using System.Json;

namespace City.CaseManager
{
    public class MapPoint : Geometry
    {
        /// <summary>
        /// Both coordinates start at 0, so the parameterless constructor gives the origin until
        /// readJson or a caller sets them.
        /// </summary>
        public double x = 0;
        public double y = 0;

        public MapPoint()
        {
        }

        public MapPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        #region Implement Clone
        public override Geometry Clone()
        {
            return new MapPoint(x, y);
        }
        #endregion

        #region Geometry Impl
        public override void readJson(JsonObject jo)
        {
            // The casts use the JSON library's explicit conversion to double, so each key has to
            // hold a number; srFromJson runs only after both coordinates are read.
            x = (double)jo["x"];
            y = (double)jo["y"];
            srFromJson(jo);
        }

        public override JsonObject toJson()
        {
            JsonObject jo = new JsonObject();
            jo["x"] = x;
            jo["y"] = y;
            this.srToJson(jo);
            return jo;
        }

        public override string Type
        {
            get
            {
                return Geometry.POINT;
            }
        }
        #endregion
    }
}
