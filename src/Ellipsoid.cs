/*
 * Defines reference ellipsoids from semi-major axis and inverse flattening, four shared static
 * instances, and a lookup from EllipsoidType to those instances.
 */
using System;

namespace City.CaseManager
{
    /// <summary>
    /// 椭球类型
    /// </summary>
    public enum EllipsoidType
    {
        Beijing54,  //北京54（克拉索夫斯基椭球）
        Xian80,     //西安80（IAG 1975 椭球）
        WGS84,      //WGS 84
        CGCS2000    //CGCS2000
    }

    /// <summary>
    /// 参考椭球
    /// </summary>
    public class Ellipsoid
    {
        public readonly string Name;
        public readonly double a;   //长半轴
        public readonly double f;   //扁率
        public readonly double b;   //短半轴
        public readonly double e2;  //第一偏心率平方

        /// <summary>
        /// Derives f, b and e² from the two inputs. For WGS84, 298.257223563 gives f ≈
        /// 0.0033528107, e² ≈ 0.00669438 and b ≈ 6356752.314 m.
        /// </summary>
        public Ellipsoid(string name, double a, double inverseFlattening)
        {
            this.Name = name;
            this.a = a;
            this.f = 1 / inverseFlattening;
            this.b = a * (1 - f);
            this.e2 = f * (2 - f);
        }

        /// <summary>
        /// GetEllipsoid returns these shared instances, so every caller gets the same object for a
        /// type, and its fields are readonly.
        /// </summary>
        public static readonly Ellipsoid Beijing54 = new Ellipsoid("北京54", 6378245, 298.3);
        public static readonly Ellipsoid Xian80 = new Ellipsoid("西安80", 6378140, 298.257);
        public static readonly Ellipsoid WGS84 = new Ellipsoid("WGS84", 6378137, 298.257223563);
        public static readonly Ellipsoid CGCS2000 = new Ellipsoid("CGCS2000", 6378137, 298.257222101);

        public static Ellipsoid GetEllipsoid(EllipsoidType type)
        {
            switch (type)
            {
                case EllipsoidType.Beijing54:
                    return Beijing54;
                case EllipsoidType.Xian80:
                    return Xian80;
                case EllipsoidType.WGS84:
                    return WGS84;
                case EllipsoidType.CGCS2000:
                    return CGCS2000;
            }
            // Reached for any value outside the four named members, such as an integer cast to
            // EllipsoidType.
            throw new Exception("未知的椭球类型");
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
