/*
 * Checks the coordinate code against fixed expected values and round trips. The low-level
 * CoorTransUtils and BaiduConvert routines and the expression evaluator come first. Then come
 * CoordTrans.Convert and Transfrom.TransRecord, which both work from the static CoordTrans.Config.
 * Each of those later tests assigns a configuration built by Config before its first call. Within
 * a test, changes to sourceProjectInfo or targetProjectInfo hold for every following call until
 * the next assignment.
 */
using System;
using Xunit;

namespace City.CaseManager.Tests
{
    /// <summary>
    /// 坐标转换算法与 CoordTrans.Convert 的测试，期望值取自公开发布的样例。
    /// </summary>
    public class CoordTransTests
    {
        // PROJ builtins.gie：+proj=tmerc +ellps=GRS80（CGCS2000 与 GRS80 椭球参数相同），经度 2°、纬度 1°
        const double GkNorthing = 110642.229411933;
        /// <summary>
        /// The expected easting includes the 500000 m false easting. The Rectangular cases either
        /// subtract it again with DY = -500000 or add a zone prefix on top of it.
        /// </summary>
        const double GkEasting = 222650.796797586 + 500000;

        /// <summary>
        /// Converts degrees to radians, e.g. Rad(180) = π; the projection routines take radians,
        /// while Convert takes degrees.
        /// </summary>
        static double Rad(double degree)
        {
            return degree * Math.PI / 180;
        }

        [Fact]
        public void GaussKruger_MatchesPublishedExample_AndReturns()
        {
            double x, y, B, L;
            // Arguments run ellipsoid, latitude B, longitude L and central meridian, so this
            // projects B = 1°, L = 2° about meridian 0; x comes back as the northing and y as the
            // easting.
            CoorTransUtils.GaussProjectForward(Ellipsoid.CGCS2000, Rad(1), Rad(2), 0, out x, out y);
            // A tolerance of 1e-3 is one millimetre.
            Assert.Equal(GkNorthing, x, 1e-3);
            Assert.Equal(GkEasting, y, 1e-3);

            // 3° 带边缘附近（西安80，中央经线 114°）正算后反算回原值
            CoorTransUtils.GaussProjectForward(Ellipsoid.Xian80, Rad(40.5), Rad(115.4), Rad(114), out x, out y);
            CoorTransUtils.GaussProjectBackward(Ellipsoid.Xian80, x, y, Rad(114), out B, out L);
            Assert.Equal(40.5, B * 180 / Math.PI, 1e-9);
            Assert.Equal(115.4, L * 180 / Math.PI, 1e-9);
        }

        [Fact]
        public void SevenParam_MatchesEpsgExample_AndInverseReturns()
        {
            // EPSG Guidance Note 7-2：WGS 72 → WGS 84，坐标系旋转（布尔莎）约定 rZ = -0.554"
            TransParamSeven param = new TransParamSeven { DZ = 4.5, RZ = -0.554, M = 0.219 };
            double X, Y, Z;
            CoorTransUtils.SevenParamTrans(param, 3657660.66, 255768.55, 5201382.11, out X, out Y, out Z);
            Assert.Equal(3657660.78, X, 0.01);
            Assert.Equal(255778.43, Y, 0.01);
            Assert.Equal(5201387.75, Z, 0.01);

            // 北京54 → WGS84 量级的参数，反算参数回到原坐标（小角度旋转矩阵的逆为近似，误差在毫米级）
            param = new TransParamSeven { DX = -12.5, DY = 128.4, DZ = 96.2, RX = 1.2, RY = -2.3, RZ = 3.1, M = -5.6 };
            double X0, Y0, Z0;
            CoorTransUtils.SevenParamTrans(param, -2148744.4, 4426641.2, 4044655.9, out X, out Y, out Z);
            CoorTransUtils.SevenParamTrans(param.GetInverse(), X, Y, Z, out X0, out Y0, out Z0);
            Assert.Equal(-2148744.4, X0, 0.005);
            Assert.Equal(4426641.2, Y0, 0.005);
            Assert.Equal(4044655.9, Z0, 0.005);
        }

        [Fact]
        public void FourParam_RotatesScalesShifts_AndInverseReturns()
        {
            // 旋转 90°（324000 秒）、尺度 +1000 ppm：(10, 20) → (100 - 20.02, 200 + 10.01)
            TransParamFour param = new TransParamFour { DX = 100, DY = 200, R = 324000, M = 1000 };
            double x, y, x0, y0;
            CoorTransUtils.FourParamTrans(param, 10, 20, out x, out y);
            Assert.Equal(79.98, x, 1e-9);
            Assert.Equal(210.01, y, 1e-9);

            param = new TransParamFour { DX = -3512.7, DY = 845.3, R = -12.8, M = 23.5 };
            // Coordinates in the millions with a small rotation and scale must come back through
            // GetInverse to within a micrometre.
            CoorTransUtils.FourParamTrans(param, 4428310.5, 39512876.2, out x, out y);
            CoorTransUtils.FourParamTrans(param.GetInverse(), x, y, out x0, out y0);
            Assert.Equal(4428310.5, x0, 1e-6);
            Assert.Equal(39512876.2, y0, 1e-6);
        }

        [Fact]
        public void InternetMaps_MatchPublishedSamples()
        {
            // gcoord 单元测试中的样例点 (123, 45)
            double lng, lat;
            // BaiduConvert methods take longitude first and give back longitude, then latitude.
            BaiduConvert.ToGCJ02(123, 45, out lng, out lat);
            Assert.Equal(123.00607541, lng, 1e-6);
            Assert.Equal(45.00197815, lat, 1e-6);
            // The From conversions are checked to 1e-5 degrees, looser than the 1e-6 used for the
            // To conversions.
            BaiduConvert.FromGCJ02(123, 45, out lng, out lat);
            Assert.Equal(122.99395597, lng, 1e-5);
            Assert.Equal(44.99804071, lat, 1e-5);
            BaiduConvert.ToBaidu09(123, 45, out lng, out lat);
            Assert.Equal(123.0124491, lng, 1e-6);
            Assert.Equal(45.0083293, lat, 1e-6);
            BaiduConvert.FromBaidu09(123, 45, out lng, out lat);
            Assert.Equal(122.98762210, lng, 1e-5);
            Assert.Equal(44.99171540, lat, 1e-5);

            // 中国境外不加偏
            BaiduConvert.ToGCJ02(183, 45, out lng, out lat);
            // No tolerance is given here, so the point outside the offset area must come back
            // exactly unchanged.
            Assert.Equal(183, lng);
            Assert.Equal(45, lat);

            // Web 墨卡托：经度 180° 为 20037508.342789 米
            double mx, my;
            // 20037508.342789 is π × 6378137, so the Mercator x is the WGS84 semi-major axis times
            // the longitude in radians.
            BaiduConvert.ToMercator(180, 0, out mx, out my);
            Assert.Equal(20037508.342789, mx, 1e-5);
            BaiduConvert.ToMercator(116.4, 39.9, out mx, out my);
            // Going to Mercator and back must return the point to within 1e-10 degrees.
            BaiduConvert.FromMercator(mx, my, out lng, out lat);
            Assert.Equal(116.4, lng, 1e-10);
            Assert.Equal(39.9, lat, 1e-10);
        }

        [Fact]
        public void EvalExpression_ComputesAndRejectsBadText()
        {
            // Arguments are x, y and then the text: 4400000.5 − 10000 = 4390000.5.
            Assert.Equal(4390000.5, CoorTransUtils.EvalExpression(4400000.5, 2, "x - 10000"));
            // With x = 3 and y = 2: −(3 + 2) × 3 / 2 = −7.5, and 1.5e-0 × 2 = 3, giving −4.5. This
            // covers unary minus, exponent notation and the upper-case name Y being read as y.
            Assert.Equal(-4.5, CoorTransUtils.EvalExpression(3, 2, "-(x + y) * 3 / 2 + 1.5e-0 * (Y)"));
            // 3 − 2 × 2 + 2 gives 1 only if multiplication binds tighter and subtraction groups
            // left to right, as (3 − 4) + 2 and not 3 − (4 + 2).
            Assert.Equal(1, CoorTransUtils.EvalExpression(3, 2, "x - y * 2 + 2"));
            // A dangling operator, an unclosed parenthesis and a name after a complete operand
            // each throw FormatException instead of giving a partial value.
            Assert.Throws<FormatException>(() => CoorTransUtils.EvalExpression(1, 2, "x +"));
            Assert.Throws<FormatException>(() => CoorTransUtils.EvalExpression(1, 2, "(x + 1"));
            Assert.Throws<FormatException>(() => CoorTransUtils.EvalExpression(1, 2, "x z"));
        }

        /// <summary>
        /// Sets both ellipsoids to CGCS2000 and takes the transform parameters from the caller. A
        /// new TransParamSeven or TransParamFour with nothing set changes no coordinate, as the
        /// expected values in the Convert tests show.
        /// </summary>
        static CoordTransConfig Config(CoordType source, CoordType target, TransParam param)
        {
            CoordTransConfig config = new CoordTransConfig { sourceCoordType = source, targetCoordType = target, transParam = param };
            config.sourceProjectInfo.EllipsoidType = EllipsoidType.CGCS2000;
            config.targetProjectInfo.EllipsoidType = EllipsoidType.CGCS2000;
            return config;
        }

        [Fact]
        public void Convert_SevenParam_GeodeticToRectangularAndGoogle()
        {
            // 经纬度 → 带带号（38）的高斯平面坐标：LX 得东坐标，BY 得北坐标
            CoordTrans.Config = Config(CoordType.Geodetic, CoordType.Rectangular, new TransParamSeven());
            CoordTrans.Config.targetProjectInfo.DY = 38000000;
            double lx, by;
            CoordTrans.Convert(2, 1, out lx, out by);
            Assert.Equal(GkEasting + 38000000, lx, 1e-3);
            Assert.Equal(GkNorthing, by, 1e-3);

            CoordTrans.Config = Config(CoordType.Geodetic, CoordType.GoogleGeodetic, new TransParamSeven());
            // With the source on WGS84 and zero parameters, the result equals BaiduConvert.ToGCJ02
            // of (123, 45) within 1e-6, so the ellipsoid change leaves the point as it is before
            // the GoogleGeodetic offset.
            CoordTrans.Config.sourceProjectInfo.EllipsoidType = EllipsoidType.WGS84;
            CoordTrans.Convert(123, 45, out lx, out by);
            Assert.Equal(123.00607541, lx, 1e-6);
            Assert.Equal(45.00197815, by, 1e-6);

            CoordTrans.Config = Config(CoordType.BaiduMercator, CoordType.Geodetic, new TransParamSeven());
            CoordTrans.Config.targetProjectInfo.EllipsoidType = EllipsoidType.WGS84;
            double mx, my;
            // The input is (123, 45) turned into Mercator metres; the expected values are what
            // FromBaidu09 gives for (123, 45), so a BaiduMercator source is read as Mercator
            // metres of a point in the coordinates FromBaidu09 converts from.
            BaiduConvert.ToMercator(123, 45, out mx, out my);
            CoordTrans.Convert(mx, my, out lx, out by);
            Assert.Equal(122.98762210, lx, 1e-5);
            Assert.Equal(44.99171540, by, 1e-5);
        }

        [Fact]
        public void Convert_FourParam_OffsetsExpressionsAndSpaceRectangular()
        {
            // 地方坐标：北坐标 = (高斯 x - 1000) * 2，东坐标不含 500 公里；反算表达式还原
            CoordTrans.Config = Config(CoordType.Rectangular, CoordType.Geodetic, new TransParamFour());
            ProjectInfo source = CoordTrans.Config.sourceProjectInfo;
            // A source DY is what the stored easting had added, so reading subtracts it; here
            // −500000 strips the false easting.
            source.DY = -500000;
            source.DXReverseExpression = "x / 2 + 1000";
            double lx, by;
            // Traced: the easting GkEasting − 500000 has the −500000 taken off again, giving
            // GkEasting, and the northing (GkNorthing − 1000) × 2 goes through x / 2 + 1000 back
            // to GkNorthing; the inverse projection then yields L = 2, B = 1.
            CoordTrans.Convert(GkEasting - 500000, (GkNorthing - 1000) * 2, out lx, out by);
            Assert.Equal(2, lx, 1e-9);
            Assert.Equal(1, by, 1e-9);

            // 同一点再由正算表达式与偏移量写出
            CoordTrans.Config = Config(CoordType.Geodetic, CoordType.Rectangular, new TransParamFour { DX = 10, DY = -20 });
            ProjectInfo target = CoordTrans.Config.targetProjectInfo;
            target.DXExpression = "(x - 1000) * 2";
            target.DX = 5;
            // The expected northing shows the order of steps: the four-parameter DX of 10 first,
            // then DXExpression, then the target DX of 5, i.e. (GkNorthing + 10 − 1000) × 2 + 5.
            // Only the four-parameter DY of −20 reaches the easting.
            CoordTrans.Convert(2, 1, out lx, out by);
            Assert.Equal(GkEasting - 20, lx, 1e-3);
            Assert.Equal((GkNorthing + 10 - 1000) * 2 + 5, by, 1e-3);

            // 目标为空间直角坐标：B=1°、L=2°、H=0 在 CGCS2000 椭球上
            CoordTrans.Config = Config(CoordType.Rectangular, CoordType.SpaceRectangular, new TransParamFour());
            double hz;
            // The three-coordinate overload carries height. With H = 0, the output is the
            // Earth-centred X, Y, Z of B = 1°, L = 2°, e.g. X ≈ N·cos B·cos L with N just over
            // 6378 km.
            CoordTrans.Convert(GkEasting, GkNorthing, 0, out lx, out by, out hz);
            Assert.Equal(6373287.2795, lx, 1e-3);
            Assert.Equal(222560.0960, by, 1e-3);
            Assert.Equal(110568.7748, hz, 1e-3);
        }

        [Fact]
        public void TransRecord_ConvertsEveryGeometryKind()
        {
            // The four-parameter DX = 10 moves the Gaussian x, which is the JSON y, and DY = 100
            // moves the Gaussian y, which is the JSON x, so (1, 2) becomes (101, 12).
            CoordTrans.Config = Config(CoordType.Rectangular, CoordType.Rectangular, new TransParamFour { DX = 10, DY = 100 });

            // 字段中 x 为东坐标（高斯 y），y 为北坐标（高斯 x）
            Assert.Equal("{\"x\":101.0,\"y\":12.0,\"spatialReference\":{\"wkid\":4547}}",
                Transfrom.TransRecord("geometry", "{\"x\":1,\"y\":2,\"spatialReference\":{\"wkid\":4547}}"));
            // A field name ending in * splits the text on * and converts each part. The circle's
            // radius stays 5, and the vertex [0, 0] comes back unshifted, so zero coordinates are
            // passed through.
            Assert.Equal("{\"paths\":[[[101.0,12.0],[0.0,0.0]]]}*{\"x\":101.0,\"y\":12.0,\"radius\":5.0}",
                Transfrom.TransRecord("geometry*", "{\"paths\":[[[1,2],[0,0]]]}*{\"x\":1,\"y\":2,\"radius\":5}"));
            // With | as the separator, a polygon, an envelope and a multipoint are each converted;
            // both envelope corners move, (3, 4) becoming (103, 14).
            Assert.Equal("{\"rings\":[[[101.0,12.0]]]}|{\"xmin\":101.0,\"ymin\":12.0,\"xmax\":103.0,\"ymax\":14.0}|{\"points\":[[101.0,12.0]]}",
                Transfrom.TransRecord("geometry|", "{\"rings\":[[[1,2]]]}|{\"xmin\":1,\"ymin\":2,\"xmax\":3,\"ymax\":4}|{\"points\":[[1,2]]}"));
            // For graphics the text is an array: each element's geometry is converted, the
            // date-like attribute string comes back unchanged, and an element with no geometry is
            // kept as it is.
            Assert.Equal("[{\"geometry\":{\"x\":101.0,\"y\":12.0},\"attributes\":{\"t\":\"2020-01-01T00:00:00\"}},{\"symbol\":1}]",
                Transfrom.TransRecord("graphics", "[{\"geometry\":{\"x\":1,\"y\":2},\"attributes\":{\"t\":\"2020-01-01T00:00:00\"}},{\"symbol\":1}]"));
            // An object with none of the known geometry keys throws NotSupportedException instead
            // of being copied through.
            Assert.Throws<NotSupportedException>(() => Transfrom.TransRecord("geometry", "{\"z\":1}"));
        }
    }
}
