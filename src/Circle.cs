/*
 * A circle held as centre x, y and radius, which can be copied and read from or written to a JSON
 * object under the keys "x", "y" and "radius", with srFromJson and srToJson handling the remaining
 * shared fields.
 */
using System;
using System.Json;

namespace City.CaseManager
{
    public class Circle : Geometry
    {
        public double x = 0;
        public double y = 0;
        public double radius = 0;

        #region Implement Clone
        /// <summary>
        /// Builds a new Circle and copies the centre and radius into it field by field.
        /// </summary>
        public override Geometry Clone()
        {
            Circle clone = new Circle();
            clone.x = this.x;
            clone.y = this.y;
            clone.radius = this.radius;
            return clone;
        }
        #endregion

        #region Geometry Impl
        /// <summary>
        /// Each of the three keys is cast straight to double, so the object must hold numeric
        /// values under all of them.
        /// </summary>
        public override void readJson(JsonObject jo)
        {
            x = (double)jo["x"];
            y = (double)jo["y"];
            radius = (double)jo["radius"];
            srFromJson(jo);
        }

        public override JsonObject toJson()
        {
            JsonObject jo = new JsonObject();
            jo["x"] = x;
            jo["y"] = y;
            jo["radius"] = radius;
            this.srToJson(jo);
            return jo;
        }

        public override string Type
        {
            get
            {
                return Geometry.CIRCLE;
            }
        }
        #endregion
    }
}
