/*
 * Data types describing a conversion job: the source and target coordinate kinds, projection
 * settings for each side, and optional datum or plane transform parameters. TransParamSeven and
 * TransParamFour each compute their own reverse parameters through GetInverse.
 */
using System;

namespace City.CaseManager
{
    /// <summary>
    /// 坐标类型
    /// </summary>
    public enum CoordType
    {
        Geodetic,           //大地坐标（经纬度）
        Rectangular,        //高斯平面直角坐标
        GoogleGeodetic,     //谷歌（GCJ-02）经纬度
        GoogleMercator,     //谷歌（GCJ-02）墨卡托
        BaiduGeodetic,      //百度（BD-09）经纬度
        BaiduMercator,      //百度（BD-09）墨卡托
        SpaceRectangular    //空间直角坐标
    }

    /// <summary>
    /// 投影信息：椭球、高斯投影中央经线及平面坐标的偏移量
    /// </summary>
    public class ProjectInfo
    {
        /// <summary>
        /// Defaults are CGCS2000 with central meridian 0 and no offsets or formulas. In DeltaApply
        /// and DeltaReverse, a null or empty formula leaves that coordinate unchanged before the
        /// offset.
        /// </summary>
        public EllipsoidType EllipsoidType = EllipsoidType.CGCS2000;
        public double L0 = 0;                       //中央经线（度）
        public double DX = 0;                       //X（北向）偏移量
        public double DY = 0;                       //Y（东向）偏移量
        public string DXExpression = null;          //正算 X 表达式（变量 x, y）
        public string DYExpression = null;          //正算 Y 表达式（变量 x, y）
        public string DXReverseExpression = null;   //反算 X 表达式（变量 x, y）
        public string DYReverseExpression = null;   //反算 Y 表达式（变量 x, y）
    }

    /// <summary>
    /// 坐标转换配置
    /// </summary>
    public class CoordTransConfig
    {
        public ProjectInfo sourceProjectInfo = new ProjectInfo();
        public ProjectInfo targetProjectInfo = new ProjectInfo();
        public CoordType sourceCoordType = CoordType.Rectangular;
        public CoordType targetCoordType = CoordType.Rectangular;
        public TransParam transParam = null;
        public TransParam transParamInverse = null; //可选，四参数反算时使用，为空时由 transParam 求逆
    }

    /// <summary>
    /// 转换参数
    /// </summary>
    public abstract class TransParam
    {
        /// <summary>
        /// Returns a fixed tag naming the parameter kind.
        /// </summary>
        public abstract string GetParamType();
    }

    /// <summary>
    /// 七参数（布尔莎模型）：平移（米）、旋转（秒）、尺度（ppm）
    /// </summary>
    public class TransParamSeven : TransParam
    {
        public double DX, DY, DZ;
        public double RX, RY, RZ;
        public double M;

        public override string GetParamType()
        {
            return "civTypeSevenParam";
        }

        public TransParamSeven GetInverse()
        {
            // Negated rotations give the transpose of the small-angle matrix, used here as its
            // inverse, and the scale becomes its reciprocal. Example: M = 10 gives k ≈ 0.99999, so
            // the inverse M ≈ −9.9999 ppm.
            double rx = CoorTransUtils.sec2rad(RX), ry = CoorTransUtils.sec2rad(RY), rz = CoorTransUtils.sec2rad(RZ);
            double k = 1 / (1 + M * 1e-6);

            TransParamSeven inverse = new TransParamSeven();
            inverse.RX = -RX;
            inverse.RY = -RY;
            inverse.RZ = -RZ;
            inverse.M = (k - 1) * 1e6;
            // The new translation is −k·Rᵀ·D, which cancels the shift that SevenParamTrans
            // applied.
            inverse.DX = -k * (DX - rz * DY + ry * DZ);
            inverse.DY = -k * (rz * DX + DY - rx * DZ);
            inverse.DZ = -k * (-ry * DX + rx * DY + DZ);
            return inverse;
        }
    }

    /// <summary>
    /// 四参数（平面相似变换）：平移（米）、旋转（秒）、尺度（ppm）
    /// </summary>
    public class TransParamFour : TransParam
    {
        public double DX, DY;
        public double R;
        public double M;

        public override string GetParamType()
        {
            return "civTypeFourParam";
        }

        public TransParamFour GetInverse()
        {
            // Exact inverse of FourParamTrans: rotate by −r, take the reciprocal scale, and carry
            // the translation back through that rotation. DX = 100 with R = 0 and M = 0 gives DX =
            // −100.
            double r = CoorTransUtils.sec2rad(R);
            double k = 1 / (1 + M * 1e-6);

            TransParamFour inverse = new TransParamFour();
            inverse.R = -R;
            inverse.M = (k - 1) * 1e6;
            inverse.DX = -k * (DX * Math.Cos(r) + DY * Math.Sin(r));
            inverse.DY = -k * (-DX * Math.Sin(r) + DY * Math.Cos(r));
            return inverse;
        }
    }
}
