/*
 * A bounding rectangle geometry that holds min and max x and y. It reads and writes those four
 * JSON keys, and its Type is Geometry.ENVELOPE.
 */
using System;
using System.Json;

namespace City.CaseManager
{
    public class Extent : Geometry
    {
        public double xmin = 0;
        public double ymin = 0;
        public double xmax = 0;
        public double ymax = 0;

        #region Implement Clone
        /// <summary>
        /// Returns a separate object, so changes to the clone's bounds leave this extent unchanged.
        /// </summary>
        public override Geometry Clone()
        {
            Extent clone = new Extent();
            clone.xmin = this.xmin;
            clone.ymin = this.ymin;
            clone.xmax = this.xmax;
            clone.ymax = this.ymax;
            return clone;
        }
        #endregion

        #region Geometry Impl
        public override void readJson(JsonObject jo)
        {
            // Each bound is read with an explicit double cast, and then the same JSON object is
            // passed to srFromJson.
            xmin = (double)jo["xmin"];
            ymin = (double)jo["ymin"];
            xmax = (double)jo["xmax"];
            ymax = (double)jo["ymax"];
            srFromJson(jo);
        }

        public override JsonObject toJson()
        {
            JsonObject jo = new JsonObject();
            jo["xmin"] = xmin;
            jo["ymin"] = ymin;
            jo["xmax"] = xmax;
            jo["ymax"] = ymax;
            // srToJson receives the object after the bounds are written, so its output joins the
            // same JSON.
            this.srToJson(jo);
            return jo;
        }

        public override string Type
        {
            get
            {
                return Geometry.ENVELOPE;
            }
        }
        #endregion
    }
}
