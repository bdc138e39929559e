/*
 * Converts single points between coordinate systems described by the static Config, which every
 * method reads and which must be assigned before any call. Each method picks its route from
 * Config.transParam.GetParamType(): the seven-parameter route passes through earth-centred space
 * rectangular XYZ and applies SevenParamTrans, and the four-parameter route passes through Gauss
 * plane coordinates and applies FourParamTrans. Convert handles any pair of the seven CoordType
 * cases it lists. BLBL, BLXY and XYXY cover fixed input and output pairs, and the methods ending
 * in R run from the target side back toward the source using inverted parameters. Latitudes and
 * longitudes are degrees at the boundary and radians inside.
 */
using System;

namespace City.CaseManager
{
    /// <summary>
    /// Has no instance state; all behaviour is static and depends on the shared Config.
    /// </summary>
    public class CoordTrans
    {
        /// <summary>
        /// Process-wide settings shared by every method: source and target projection info
        /// (ellipsoid type, central meridian L0 in degrees, plane offsets DX/DY and optional
        /// expressions), source and target coordinate types, and the forward and optional inverse
        /// transformation parameters. It starts as null, and the methods dereference it directly.
        /// </summary>
        public static CoordTransConfig Config = null;
        /// <summary>
        /// Two-dimensional overload that runs the full Convert with height 0 and drops the
        /// resulting height.
        /// </summary>
        public static void Convert(double LX0, double BY0, out double LX1, out double BY1)
        {
            double HZ1;
            Convert(LX0, BY0, 0, out LX1, out BY1, out HZ1);
        }
        /// <summary>
        /// Inputs are ordered longitude or easting (LX), then latitude or northing (BY), then
        /// height (HZ), and the outputs use the same order; for SpaceRectangular they are plain X,
        /// Y, Z.
        /// </summary>
        public static void Convert(double LX0, double BY0, double HZ0, out double LX1, out double BY1,out double HZ1)
        {
            // Both ellipsoids are resolved up front from the configured types, although the Google
            // and Baidu cases of the seven-parameter route use WGS84 in their place.
            Ellipsoid sourceEllipsoid = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
            Ellipsoid targetEllipsoid = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);

            // Central meridians are configured in degrees and converted to radians here because
            // the Gauss projection calls take radians.
            double sourceL0 = CoorTransUtils.degree2rad(Config.sourceProjectInfo.L0);
            double targetL0 = CoorTransUtils.degree2rad(Config.targetProjectInfo.L0);
            double B0, L0, H0;
            double B1, L1, H1;
            double X0, Y0, Z0;
            double X1, Y1, Z1;


            // The parameter type string selects one of two pipelines, and any other string reaches
            // the default branch and throws.
            switch (Config.transParam.GetParamType())
            {
                case "civTypeSevenParam":
                    #region 由原始坐标求空间三维直角坐标
                    // Step one of the seven-parameter route turns the input into space rectangular
                    // XYZ on the source datum: geodetic input goes through BLH2XYZ, plane input is
                    // unprojected first, web-map input is brought back to plain WGS84 longitude
                    // and latitude, and XYZ input passes through.
                    switch (Config.sourceCoordType)
                    {
                        case CoordType.Geodetic:
                            // Degree2Rad takes latitude first, so BY0 goes in before LX0.
                            CoorTransUtils.Degree2Rad(BY0, LX0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.BLH2XYZ(sourceEllipsoid, B0, L0, H0, out X0, out Y0, out Z0);
                            break;
                        case CoordType.Rectangular:
                            double x0, y0;
                            // The stored plane value is first mapped back with the source
                            // projection info, then unprojected with the source central meridian;
                            // BY0 goes in the first plane slot, which then feeds x of
                            // GaussProjectBackward.
                            CoorTransUtils.DeltaReverse(Config.sourceProjectInfo, BY0,LX0,HZ0, out x0, out y0,out H0);
                            CoorTransUtils.GaussProjectBackward(sourceEllipsoid, x0, y0, sourceL0, out B0, out L0);
                            CoorTransUtils.BLH2XYZ(sourceEllipsoid, B0, L0, H0, out X0, out Y0, out Z0);
                            break;
                        case CoordType.GoogleGeodetic:
                            // BaiduConvert takes and returns longitude before latitude, the
                            // reverse of Degree2Rad, so its outputs land in L0 then B0.
                            BaiduConvert.FromGCJ02(LX0, BY0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.BLH2XYZ(Ellipsoid.WGS84, B0, L0, H0, out X0, out Y0, out Z0);
                            break;
                        case CoordType.GoogleMercator:
                            // Mercator metres are first turned into the web map's own longitude
                            // and latitude, and only then shifted back by FromGCJ02, because that
                            // shift works on angles.
                            BaiduConvert.FromMercator(LX0, BY0, out L0, out B0);
                            BaiduConvert.FromGCJ02(L0, B0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.BLH2XYZ(Ellipsoid.WGS84, B0, L0, H0, out X0, out Y0, out Z0);
                            break;
                        case CoordType.BaiduGeodetic:
                            BaiduConvert.FromBaidu09(LX0, BY0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.BLH2XYZ(Ellipsoid.WGS84, B0, L0, H0, out X0, out Y0, out Z0);
                            break;
                        case CoordType.BaiduMercator:
                            BaiduConvert.FromMercator(LX0, BY0, out L0, out B0);
                            BaiduConvert.FromBaidu09(L0, B0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.BLH2XYZ(Ellipsoid.WGS84, B0, L0, H0, out X0, out Y0, out Z0);
                            break;
                        case CoordType.SpaceRectangular:
                            // Input that is already XYZ is used as is, with the height argument
                            // serving as Z.
                            X0 = LX0;
                            Y0 = BY0;
                            Z0 = HZ0;
                            break;
                        // A source type outside the listed cases throws before any output is
                        // assigned.
                        default:
                            throw new Exception("未知的原始坐标系");
                    }
                    #endregion

                    #region 空间三维直角坐转换
                    // The seven parameters are applied here, taking XYZ on the source datum to XYZ
                    // on the target datum.
                    CoorTransUtils.SevenParamTrans(Config.transParam as TransParamSeven, X0, Y0, Z0, out X1, out Y1, out Z1);
                    #endregion

                    #region 空间三维直角坐标转目标坐标
                    // Step three mirrors step one on the target side: XYZ is turned back into the
                    // requested type, and the web-map targets are read on WGS84 before
                    // BaiduConvert shifts and projects them.
                    switch (Config.targetCoordType)
                    {
                        case CoordType.Geodetic:
                            CoorTransUtils.XYZ2BLH(targetEllipsoid, X1, Y1, Z1, out B1, out L1, out H1);
                            // Rad2Degree returns latitude first, so the values land in BY1 and
                            // then LX1.
                            CoorTransUtils.Rad2Degree(B1, L1, H1, out BY1, out LX1, out HZ1);
                            break;
                        case CoordType.Rectangular:
                            double x1, y1;
                            CoorTransUtils.XYZ2BLH(targetEllipsoid, X1, Y1, Z1, out B1, out L1, out H1);
                            // Projected targets use the target ellipsoid and central meridian,
                            // then DeltaApply maps the plane result through the target projection
                            // info, writing the first plane value into BY1 and the second into
                            // LX1.
                            CoorTransUtils.GaussProjectForward(targetEllipsoid, B1, L1, targetL0, out x1, out y1);
                            CoorTransUtils.DeltaApply(Config.targetProjectInfo, x1, y1, H1, out BY1, out LX1, out HZ1);
                            break;
                        case CoordType.GoogleGeodetic:
                            CoorTransUtils.XYZ2BLH(Ellipsoid.WGS84, X1, Y1, Z1, out B1, out L1, out H1);
                            CoorTransUtils.Rad2Degree(B1, L1, H1, out BY1, out LX1, out HZ1);
                            // The GCJ02 shift happens after converting to degrees, since
                            // BaiduConvert works in degrees.
                            BaiduConvert.ToGCJ02(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.GoogleMercator:
                            CoorTransUtils.XYZ2BLH(Ellipsoid.WGS84, X1, Y1, Z1, out B1, out L1, out H1);
                            CoorTransUtils.Rad2Degree(B1, L1, H1, out BY1, out LX1, out HZ1);
                            BaiduConvert.ToGCJ02(LX1, BY1, out LX1, out BY1);
                            // For Mercator output the projection to metres comes last, after the
                            // datum shift.
                            BaiduConvert.ToMercator(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.BaiduGeodetic:
                            CoorTransUtils.XYZ2BLH(Ellipsoid.WGS84, X1, Y1, Z1, out B1, out L1, out H1);
                            CoorTransUtils.Rad2Degree(B1, L1, H1, out BY1, out LX1, out HZ1);
                            BaiduConvert.ToBaidu09(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.BaiduMercator:
                            CoorTransUtils.XYZ2BLH(Ellipsoid.WGS84, X1, Y1, Z1, out B1, out L1, out H1);
                            CoorTransUtils.Rad2Degree(B1, L1, H1, out BY1, out LX1, out HZ1);
                            BaiduConvert.ToBaidu09(LX1, BY1, out LX1, out BY1);
                            BaiduConvert.ToMercator(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.SpaceRectangular:
                            // XYZ target is returned without further conversion, with X, Y, Z
                            // mapped to LX1, BY1, HZ1.
                            LX1 = X1;
                            BY1 = Y1;
                            HZ1 = Z1;
                            break;
                        default:
                            throw new Exception("未知的原始坐标系");
                    }
                    #endregion
                    break;
                case "civTypeFourParam":
                    #region 由原始坐标求高斯平面坐标
                    // Step one of the four-parameter route projects the input onto the source
                    // Gauss plane with sourceL0 and carries its height separately as Z0.
                    switch (Config.sourceCoordType)
                    {
                        case CoordType.Geodetic:
                            CoorTransUtils.Degree2Rad(BY0, LX0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.GaussProjectForward(sourceEllipsoid, B0, L0, sourceL0, out X0, out Y0);
                            Z0 = H0;
                            break;
                        case CoordType.Rectangular:
                            // Plane input needs only the mapping back through the source
                            // projection info, because it already lies on the source Gauss plane.
                            CoorTransUtils.DeltaReverse(Config.sourceProjectInfo, BY0, LX0, HZ0, out X0, out Y0, out Z0);
                            break;
                        case CoordType.GoogleGeodetic:
                            BaiduConvert.FromGCJ02(LX0, BY0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            // Web-map input is projected on the WGS84 ellipsoid but with the
                            // source central meridian.
                            CoorTransUtils.GaussProjectForward(Ellipsoid.WGS84, B0, L0, sourceL0, out X0, out Y0);
                            Z0 = H0;
                            break;
                        case CoordType.GoogleMercator:
                            BaiduConvert.FromMercator(LX0, BY0, out L0, out B0);
                            BaiduConvert.FromGCJ02(L0, B0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.GaussProjectForward(Ellipsoid.WGS84, B0, L0, sourceL0, out X0, out Y0);
                            Z0 = H0;
                            break;
                        case CoordType.BaiduGeodetic:
                            BaiduConvert.FromBaidu09(LX0, BY0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.GaussProjectForward(Ellipsoid.WGS84, B0, L0, sourceL0, out X0, out Y0);
                            Z0 = H0;
                            break;
                        case CoordType.BaiduMercator:
                            BaiduConvert.FromMercator(LX0, BY0, out L0, out B0);
                            BaiduConvert.FromBaidu09(L0, B0, out L0, out B0);
                            CoorTransUtils.Degree2Rad(B0, L0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.GaussProjectForward(Ellipsoid.WGS84, B0, L0, sourceL0, out X0, out Y0);
                            Z0 = H0;
                            break;
                        case CoordType.SpaceRectangular:
                            // XYZ input is first read as geodetic coordinates on the source
                            // ellipsoid and then projected, and its ellipsoidal height becomes Z0.
                            CoorTransUtils.XYZ2BLH(sourceEllipsoid, LX0, BY0, HZ0, out B0, out L0, out H0);
                            CoorTransUtils.GaussProjectForward(sourceEllipsoid, B0, L0, sourceL0, out X0, out Y0);
                            Z0 = H0;
                            break;
                        default:
                            throw new Exception("未知的原始坐标系");
                    }
                    #endregion

                    #region 高斯平面坐标转换
                    // The four parameters act only on the plane coordinates, and the height is
                    // handed on unchanged as Z1 to the target step.
                    CoorTransUtils.FourParamTrans(Config.transParam as TransParamFour, X0, Y0, out X1, out Y1);
                    Z1 = Z0;
                    #endregion

                    #region 高斯平面坐标转目标坐标
                    // Step three of the four-parameter route inverts the Gauss projection with the
                    // target ellipsoid and targetL0 for every target except Rectangular; the
                    // web-map targets here use targetEllipsoid rather than WGS84.
                    switch (Config.targetCoordType)
                    {
                        case CoordType.Geodetic:
                            CoorTransUtils.GaussProjectBackward(targetEllipsoid, X1, Y1, targetL0, out B1, out L1);
                            CoorTransUtils.Rad2Degree(B1, L1, Z1, out BY1, out LX1, out HZ1);
                            break;
                        case CoordType.Rectangular:
                            // Rectangular output stays on the plane and only goes through the
                            // target projection info.
                            CoorTransUtils.DeltaApply(Config.targetProjectInfo, X1, Y1, Z1, out BY1, out LX1, out HZ1);
                            break;
                        case CoordType.GoogleGeodetic:
                            CoorTransUtils.GaussProjectBackward(targetEllipsoid, X1, Y1, targetL0, out B1, out L1);
                            CoorTransUtils.Rad2Degree(B1, L1, Z1, out BY1, out LX1, out HZ1);
                            BaiduConvert.ToGCJ02(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.GoogleMercator:
                            CoorTransUtils.GaussProjectBackward(targetEllipsoid, X1, Y1, targetL0, out B1, out L1);
                            CoorTransUtils.Rad2Degree(B1, L1, Z1, out BY1, out LX1, out HZ1);
                            BaiduConvert.ToGCJ02(LX1, BY1, out LX1, out BY1);
                            BaiduConvert.ToMercator(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.BaiduGeodetic:
                            CoorTransUtils.GaussProjectBackward(targetEllipsoid, X1, Y1, targetL0, out B1, out L1);
                            CoorTransUtils.Rad2Degree(B1, L1, Z1, out BY1, out LX1, out HZ1);
                            BaiduConvert.ToBaidu09(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.BaiduMercator:
                            CoorTransUtils.GaussProjectBackward(targetEllipsoid, X1, Y1, targetL0, out B1, out L1);
                            CoorTransUtils.Rad2Degree(B1, L1, Z1, out BY1, out LX1, out HZ1);
                            BaiduConvert.ToBaidu09(LX1, BY1, out LX1, out BY1);
                            BaiduConvert.ToMercator(LX1, BY1, out LX1, out BY1);
                            break;
                        case CoordType.SpaceRectangular:
                            CoorTransUtils.GaussProjectBackward(targetEllipsoid, X1, Y1, targetL0, out B1, out L1);
                            // XYZ output unprojects the plane point, then lifts it to XYZ on the
                            // target ellipsoid using Z1 as the height.
                            CoorTransUtils.BLH2XYZ(targetEllipsoid, B1, L1, Z1, out LX1, out BY1, out HZ1);
                            break;
                        default:
                            throw new Exception("未知的原始坐标系");
                    }
                    #endregion
                    break;
                default:
                    throw new Exception("未知的转换类型");
            }
        }

        /// <summary>
        /// 经纬度转换经纬度
        /// </summary>
        /// <param name="B0">大地纬度</param>
        /// <param name="L0">大地经度</param>
        /// <param name="B1">大地纬度</param>
        /// <param name="L1">大地经度</param>
        public static void BLBL(double B0, double L0, out double B1, out double L1)
        {
            // Height is fixed at 0, so the seven-parameter route works on the ellipsoid surface
            // and the resulting height hz1 is thrown away.
            double h0 = 0;
            double x0, y0, z0;
            double x1, y1, z1, hz1;

            //大地坐标转弧度
            B0 = B0 * Math.PI / 180;
            // Together with the line above, this converts the degree inputs to radians; for
            // example 30° becomes 30·π/180 ≈ 0.5236 rad.
            L0 = L0 * Math.PI / 180;

            switch (Config.transParam.GetParamType())
            {
                case "civTypeSevenParam":    //七参数
                    //首先空间直角坐标转换
                    Ellipsoid sourceEllipsoid = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    // Seven-parameter route: source geodetic to source XYZ, then transformed XYZ,
                    // then target geodetic.
                    CoorTransUtils.BLH2XYZ(sourceEllipsoid, B0, L0, h0, out x0, out y0, out z0);
                    CoorTransUtils.SevenParamTrans(Config.transParam as TransParamSeven, x0, y0, z0, out x1, out y1, out z1);

                    //然后求大地坐标
                    Ellipsoid targetEllipsoid = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    CoorTransUtils.XYZ2BLH(targetEllipsoid, x1, y1, z1, out B1, out L1, out hz1);
                    break;
                case "civTypeFourParam":     //四参数
                    //经纬度转高斯平面
                    double xc, yc;
                    // Four-parameter route: project on the source ellipsoid with the source
                    // central meridian, transform in the plane, then unproject on the target
                    // ellipsoid with the target central meridian.
                    double l = Config.sourceProjectInfo.L0 * Math.PI / 180;    //原始投影的中央经度（弧度）
                    Ellipsoid eS = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    CoorTransUtils.GaussProjectForward(eS, B0, L0, l, out xc, out yc);
                    //进行高斯平面坐标系四参数转换
                    double xt, yt;
                    CoorTransUtils.FourParamTrans(Config.transParam as TransParamFour, xc, yc, out xt, out yt);
                    //高斯平面到大地坐标
                    double l1 = Config.targetProjectInfo.L0 * Math.PI / 180;   //目标投影的中央经度（弧度）
                    Ellipsoid eT = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    CoorTransUtils.GaussProjectBackward(eT, xt, yt, l1, out B1, out L1);
                    break;
                default:
                    throw new Exception("未知的坐标转换类型");
            }

            //大地坐标弧度转度 
            B1 = B1 / Math.PI * 180;
            // Both branches leave B1 and L1 in radians, and this turns them back to degrees, e.g.
            // 0.5236 rad becomes 30°.
            L1 = L1 / Math.PI * 180;
        }

        /// <summary>
        /// 经纬度转换经纬度(反算)
        /// </summary>
        /// <param name="B1">大地纬度</param>
        /// <param name="L1">大地经度</param>
        /// <param name="B0">大地纬度</param>
        /// <param name="L0">大地经度</param>
        public static void BLBLR(double B1, double L1, out double B0, out double L0)
        {
            // Reverse of BLBL: it takes a target latitude and longitude and returns the source
            // ones, again on the ellipsoid surface with height 0.
            double h1 = 0;
            double x1, y1, z1;
            double x0, y0, z0, hz1;

            //大地坐标转弧度
            B1 = B1 * Math.PI / 180;
            L1 = L1 * Math.PI / 180;

            switch (Config.transParam.GetParamType())
            {
                case "civTypeSevenParam":    //七参数
                    //首先空间直角坐标转换
                    Ellipsoid targetEllipsoid = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    CoorTransUtils.BLH2XYZ(targetEllipsoid, B1, L1, h1, out x1, out y1, out z1);
                    TransParamSeven pParam = Config.transParam as TransParamSeven;
                    // The same forward parameters are turned around with GetInverse rather than by
                    // swapping source and target, so one Config serves both directions.
                    CoorTransUtils.SevenParamTrans(pParam.GetInverse(), x1, y1, z1, out x0, out y0, out z0);

                    //然后求大地坐标
                    Ellipsoid sourceEllipsoid = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    CoorTransUtils.XYZ2BLH(sourceEllipsoid, x0, y0, z0, out B0, out L0, out hz1);
                    break;
                case "civTypeFourParam":     //四参数
                    double l1 = Config.targetProjectInfo.L0 * Math.PI / 180;    //目标投影的中央经度（弧度）
                    double l0 = Config.sourceProjectInfo.L0 * Math.PI / 180;    //原始投影的中央经度（弧度）
                    //经纬度转高斯平面后进行四参数反算
                    TransParamFour param = null;

                    Ellipsoid target = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    double x, y, x00, y00;
                    // The target point is projected with the target ellipsoid and central
                    // meridian, which is the plane the forward four parameters produced.
                    CoorTransUtils.GaussProjectForward(target, B1, L1, l1, out x, out y);

                    // An explicitly configured inverse four-parameter set takes precedence, and
                    // only when transParamInverse is null is the forward set inverted with
                    // GetInverse.
                    if (Config.transParamInverse != null)
                    {
                        param = Config.transParamInverse as TransParamFour;
                        CoorTransUtils.FourParamTrans(param, x, y, out x00, out y00);
                    }
                    else
                    {
                        param = Config.transParam as TransParamFour;
                        CoorTransUtils.FourParamTrans(param.GetInverse(), x, y, out x00, out y00);
                    }

                    Ellipsoid source = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    // The back-transformed plane point is unprojected on the source ellipsoid with
                    // the source central meridian, giving B0 and L0 in radians.
                    CoorTransUtils.GaussProjectBackward(source, x00, y00, l0, out B0, out L0);
                   

                    break;
                default:
                    throw new Exception("未知的坐标转换类型");
            }

            //大地坐标弧度转度 
            B0 = B0 / Math.PI * 180;
            L0 = L0 / Math.PI * 180;
        }

        /// <summary>
        /// 经纬度转控制点（正算）
        /// </summary>
        /// <param name="B0">原始纬度</param>
        /// <param name="L0">原始经度</param>
        /// <param name="X1">目标X坐标</param>
        /// <param name="Y1">目标Y坐标</param>
        public static void BLXY(double B0, double L0, out double X1, out double Y1)
        {
            // Returns target plane coordinates; the transformation result is passed through the
            // target DXExpression and DYExpression, and the constant offsets DX and DY are added
            // last.
            double xc, yc;
            double x00, y00;
            double H0 = 0;
            double X, Y, Z;
            double X0, Y0, Z0;

            //大地坐标转弧度
            B0 = B0 * Math.PI / 180;
            L0 = L0 * Math.PI / 180;

            switch (Config.transParam.GetParamType())
            {
                case "civTypeSevenParam":    //七参数
                    //首先空间直角坐标转换
                    Ellipsoid sourceEllipsoid = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    CoorTransUtils.BLH2XYZ(sourceEllipsoid, B0, L0, H0, out X0, out Y0, out Z0);
                    CoorTransUtils.SevenParamTrans(Config.transParam as TransParamSeven, X0, Y0, Z0, out X, out Y, out Z);

                    //然后求大地坐标
                    Ellipsoid targetEllipsoid = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    double B1, L1, H1;
                    CoorTransUtils.XYZ2BLH(targetEllipsoid, X, Y, Z, out B1, out L1, out H1);
                    double l1 = CoorTransUtils.degree2rad(Config.targetProjectInfo.L0);                      //高斯投影中央经度
                    // Seven-parameter route ends with a forward Gauss projection on the target
                    // ellipsoid with the target central meridian.
                    CoorTransUtils.GaussProjectForward(targetEllipsoid, B1, L1, l1, out X1, out Y1);
                    break;
                case "civTypeFourParam":     //四参数
                    //经纬度转高斯平面
                    double l = Config.sourceProjectInfo.L0 * Math.PI / 180;    //高斯投影中央经度
                    Ellipsoid eS = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    // Four-parameter route projects with the source settings only, and the four
                    // parameters then carry the plane point straight into the target plane.
                    CoorTransUtils.GaussProjectForward(eS, B0, L0, l, out xc, out yc);
                    //进行高斯平面坐标系四参数转换
                    CoorTransUtils.FourParamTrans(Config.transParam as TransParamFour, xc, yc, out X1, out Y1);
                    break;
                default:
                    throw new Exception("未知的坐标转换类型");
            }

            // Both expressions are evaluated on the same untouched X1 and Y1, so the results are
            // held in x00 and y00 and written back only afterwards; writing X1 first would feed
            // the new X into the Y expression.
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DXExpression))
            {
                x00 = CoorTransUtils.EvalExpression(X1, Y1, Config.targetProjectInfo.DXExpression);
            }
            else
            {
                x00 = X1;
            }
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DYExpression))
            {
                y00 = CoorTransUtils.EvalExpression(X1, Y1, Config.targetProjectInfo.DYExpression);
            }
            else
            {
                y00 = Y1;
            }
            X1 = x00;
            Y1 = y00;
            //加上目标投影的偏移量
            X1 += Config.targetProjectInfo.DX;
            // Constant offsets are applied after the expressions; for example with DX = 500000, DY
            // = 0 and no expressions, (3100000, 20000) becomes (3600000, 20000).
            Y1 += Config.targetProjectInfo.DY;
        }

        /// <summary>
        /// 控制点转经纬度（反算）
        /// </summary>
        /// <param name="X1">目标X坐标</param>
        /// <param name="Y1">目标Y坐标</param>
        /// <param name="B0">原始纬度</param>
        /// <param name="L0">原始经度</param>
        public static void BLXYR(double X1, double Y1, out double B0, out double L0)
        {
            // Reverse of BLXY, undoing its steps in the opposite order: offsets first, then the
            // reverse expressions, then the transformation.
            double xc, yc;
            // The source central meridian is used only by the four-parameter branch, for the final
            // unprojection.
            double l0 = Config.sourceProjectInfo.L0 * Math.PI / 180;    //高斯投影中央经度
            double x00, y00;
            //减去目标投影的偏移量
            X1 -= Config.targetProjectInfo.DX;
            // Offsets are removed before the reverse expressions, the mirror of BLXY, which adds
            // them after the forward expressions.
            Y1 -= Config.targetProjectInfo.DY;

            // As in BLXY, both reverse expressions read the same offset-free X1 and Y1 before
            // either value is written back.
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DXReverseExpression))
            {
                x00 = CoorTransUtils.EvalExpression(X1, Y1, Config.targetProjectInfo.DXReverseExpression);
            }
            else
            {
                x00 = X1;
            }
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DYReverseExpression))
            {
                y00 = CoorTransUtils.EvalExpression(X1, Y1, Config.targetProjectInfo.DYReverseExpression);
            }
            else
            {
                y00 = Y1;
            }
            X1 = x00;
            Y1 = y00;

            switch (Config.transParam.GetParamType())
            {
                case "civTypeSevenParam":
                    //高斯平面转大地
                    double l1 = Config.targetProjectInfo.L0 * Math.PI / 180;   //目标投影的中央经度（弧度）
                    Ellipsoid target = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    double B1, L1;
                    // Seven-parameter reverse: unproject on the target projection, lift to XYZ at
                    // height 0, apply the inverted seven parameters, then read geodetic
                    // coordinates on the source ellipsoid and discard the height H.
                    CoorTransUtils.GaussProjectBackward(target, X1, Y1, l1, out B1, out L1);
                    //空间直角坐标
                    double x1, y1, z1;
                    // t is resolved from the same target ellipsoid type as target.
                    Ellipsoid t = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    CoorTransUtils.BLH2XYZ(t, B1, L1, 0, out x1, out y1, out z1);

                    //空间直角坐标反算
                    TransParamSeven pParam = Config.transParam as TransParamSeven;
                    double x0, y0, z0;
                    CoorTransUtils.SevenParamTrans(pParam.GetInverse(), x1, y1, z1, out x0, out y0, out z0);
                    //求大地坐标
                    double H;                    
                    Ellipsoid source = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    CoorTransUtils.XYZ2BLH(source, x0, y0, z0, out B0, out L0, out H);

                    break;
                case "civTypeFourParam":
                    //进行高斯平面坐标系四参数转换
                    TransParamFour param = null;
                    // Same precedence as in BLBLR: a configured inverse set wins, otherwise the
                    // forward set is inverted.
                    if (Config.transParamInverse != null)
                    {
                        param = Config.transParamInverse as TransParamFour;
                        CoorTransUtils.FourParamTrans(param, X1, Y1, out xc, out yc);
                    }
                    else
                    {
                        param = Config.transParam as TransParamFour;
                        CoorTransUtils.FourParamTrans(param.GetInverse(), X1, Y1, out xc, out yc);
                    }
                    //高斯平面到大地坐标
                    Ellipsoid s = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    CoorTransUtils.GaussProjectBackward(s, xc, yc, l0, out B0, out L0);

                    break;
                default:
                    throw new Exception("未知的坐标转换类型");
            }

            //大地坐标弧度转度 
            B0 = B0 / Math.PI * 180;
            // Both branches produce B0 and L0 in radians, converted here to degrees.
            L0 = L0 / Math.PI * 180;
        }

        /// <summary>
        /// 坐标转换（正算）
        /// </summary>
        public static void XYXY(double X0, double Y0, out double X1, out double Y1)
        {
            // Maps plane to plane: source offsets and reverse expressions are taken off first,
            // then the transformation runs, then the target expressions and offsets are put on.
            double B, L;
            double x00, y00;
            double H0 = 0;
            double x0, y0, z0, X, Y;

            //减去原始投影的偏移量
            X0 = X0 - Config.sourceProjectInfo.DX;
            // For example, a source DX of 500000 turns an input X0 of 3600000 into 3100000 before
            // any reverse expression runs.
            Y0 = Y0 - Config.sourceProjectInfo.DY;

            // The reverse expressions see the offset-free X0 and Y0, and both are evaluated before
            // either is overwritten.
            if (!string.IsNullOrEmpty(Config.sourceProjectInfo.DXReverseExpression))
            {
                x00 = CoorTransUtils.EvalExpression(X0, Y0, Config.sourceProjectInfo.DXReverseExpression);
            }
            else
            {
                x00 = X0;
            }
            if (!string.IsNullOrEmpty(Config.sourceProjectInfo.DYReverseExpression))
            {
                y00 = CoorTransUtils.EvalExpression(X0, Y0, Config.sourceProjectInfo.DYReverseExpression);
            }
            else
            {
                y00 = Y0;
            }
            X0 = x00;
            Y0 = y00;


            switch (Config.transParam.GetParamType())
            {
                case "civTypeSevenParam":
                    //首先求大地坐标
                    double l = Config.sourceProjectInfo.L0 * Math.PI / 180;    //高斯投影中央经度
                    double l1 = Config.targetProjectInfo.L0 * Math.PI / 180;   //高斯投影中央经度
                    Ellipsoid source = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    double B0, L0;
                    // Seven-parameter route: unproject with the source central meridian, lift to
                    // XYZ at height 0, transform, read geodetic coordinates on the target
                    // ellipsoid, then reproject with the target central meridian; the height H0000
                    // is discarded.
                    CoorTransUtils.GaussProjectBackward(source, X0, Y0, l, out B0, out L0);
                    //然后求空间直角坐标
                    CoorTransUtils.BLH2XYZ(source, B0, L0, H0, out x0, out y0, out z0);
                    //最后进行空间直角坐标转换
                    double xx, yy, zz;
                    CoorTransUtils.SevenParamTrans(Config.transParam as TransParamSeven, x0, y0, z0, out xx, out yy, out zz);
                    //空间直角坐标转大地坐标 
                    double H0000;
                    Ellipsoid target = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    CoorTransUtils.XYZ2BLH(target, xx, yy, zz, out B, out L, out H0000);
                    //大地坐标转高斯平面
                    CoorTransUtils.GaussProjectForward(target, B, L, l1, out X, out Y);

                    break;
                case "civTypeFourParam":
                    //进行高斯平面坐标系四参数转换
                    CoorTransUtils.FourParamTrans(Config.transParam as TransParamFour, X0, Y0, out X, out Y);

                    break;
                default:
                    throw new Exception("未知的坐标转换类型");
            }

            // The target expressions read the transformed X and Y before the target offsets are
            // added.
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DXExpression))
            {
                x00 = CoorTransUtils.EvalExpression(X, Y, Config.targetProjectInfo.DXExpression);
            }
            else
            {
                x00 = X;
            }
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DYExpression))
            {
                y00 = CoorTransUtils.EvalExpression(X, Y, Config.targetProjectInfo.DYExpression);
            }
            else
            {
                y00 = Y;
            }
            X1 = x00;
            Y1 = y00;

            //加上目标投影的偏移量
            X1 += Config.targetProjectInfo.DX;
            // Target offsets are added last, after the target expressions.
            Y1 += Config.targetProjectInfo.DY;

        }

        /// <summary>
        /// Undoes XYXY's target side but ends at geodetic coordinates: it returns source latitude
        /// B0 and longitude L0 in degrees, and does not read the source offsets or expressions.
        /// </summary>
        public static void XYXYR(double X1, double Y1, out double B0, out double L0)
        {
            //减去目标投影的偏移量
            X1 -= Config.targetProjectInfo.DX;
            // Target offsets come off before the reverse expressions, the reverse of the order
            // used going forward.
            Y1 -= Config.targetProjectInfo.DY;

            double x00, y00;
            // Both reverse expressions see the same offset-free X1 and Y1; results are written
            // back only after both are computed.
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DXReverseExpression))
            {
                x00 = CoorTransUtils.EvalExpression(X1, Y1, Config.targetProjectInfo.DXReverseExpression);
            }
            else
            {
                x00 = X1;
            }
            if (!string.IsNullOrEmpty(Config.targetProjectInfo.DYReverseExpression))
            {
                y00 = CoorTransUtils.EvalExpression(X1, Y1, Config.targetProjectInfo.DYReverseExpression);
            }
            else
            {
                y00 = Y1;
            }
            X1 = x00;
            Y1 = y00;

            switch (Config.transParam.GetParamType())
            {
                case "civTypeSevenParam":
                    //首先求大地坐标
                    double l = Config.targetProjectInfo.L0 * Math.PI / 180;    //高斯投影中央经度
                    Ellipsoid target = Ellipsoid.GetEllipsoid(Config.targetProjectInfo.EllipsoidType);
                    double B1, L1;
                    // Seven-parameter reverse starts by unprojecting with the target ellipsoid and
                    // target central meridian.
                    CoorTransUtils.GaussProjectBackward(target, X1, Y1, l, out B1, out L1);

                    //然后求空间直角坐标
                    double x1, y1, z1;
                    // The point is lifted to XYZ at height 0, so any height of the original point
                    // plays no part.
                    CoorTransUtils.BLH2XYZ(target, B1, L1, 0, out x1, out y1, out z1);

                    //最后进行空间直角坐标转换
                    TransParamSeven pParam = Config.transParam as TransParamSeven;
                    double x0, y0, z0;
                    // Applies the inverted seven parameters, then reads the result as geodetic
                    // coordinates on the source ellipsoid, keeping only B0 and L0.
                    CoorTransUtils.SevenParamTrans(pParam.GetInverse(), x1, y1, z1, out x0, out y0, out z0);

                    //空间直角坐标转大地坐标                                
                    double H;
                    Ellipsoid source = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    CoorTransUtils.XYZ2BLH(source, x0, y0, z0, out B0, out L0, out H);
                    break;
                case "civTypeFourParam":
                    //进行高斯平面坐标系四参数转换
                    double xc, yc;
                    TransParamFour param = null;
                    // A configured inverse four-parameter set wins, and otherwise the forward set
                    // is inverted with GetInverse.
                    if (Config.transParamInverse != null)
                    {
                        param = Config.transParamInverse as TransParamFour;
                        CoorTransUtils.FourParamTrans(param, X1, Y1, out xc, out yc);
                    }
                    else
                    {
                        param = Config.transParam as TransParamFour;
                        CoorTransUtils.FourParamTrans(param.GetInverse(), X1, Y1, out xc, out yc);
                    }
                    //高斯平面到大地坐标
                    double l0 = Config.sourceProjectInfo.L0 * Math.PI / 180;    //高斯投影中央经度
                    Ellipsoid s = Ellipsoid.GetEllipsoid(Config.sourceProjectInfo.EllipsoidType);
                    // The source plane point is unprojected with the source ellipsoid and central
                    // meridian into radians.
                    CoorTransUtils.GaussProjectBackward(s, xc, yc, l0, out B0, out L0);
                    break;
                default:
                    throw new Exception("未知的坐标转换类型");
            }

            
            //大地坐标弧度转度 
            B0 = B0 / Math.PI * 180;
            // Both branches leave B0 and L0 in radians, and they are returned in degrees.
            L0 = L0 / Math.PI * 180;
        }
    }
}
