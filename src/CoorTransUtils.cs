/*
 * Numeric building blocks for coordinate conversion: scaling between degrees, arc seconds and
 * radians, and geodetic (B, L, H) to and from earth-centred XYZ on a given Ellipsoid. It also does
 * Gauss–Krüger projection through fourth-order Krüger series, plane offsets with optional user
 * formulas, and seven- and four-parameter similarity transforms. The geometric methods take angles
 * in radians, while transform parameters carry rotations in arc seconds and scale in ppm, so
 * callers convert with degree2rad and sec2rad first. The offset methods evaluate formula strings
 * with the small recursive-descent parser nested at the end.
 */
using System;
using System.Globalization;

namespace City.CaseManager
{
    /// <summary>
    /// 坐标转换基础算法：角度换算、大地坐标与空间直角坐标互换、高斯投影正反算、七参数与四参数转换、偏移量表达式。
    /// </summary>
    public static class CoorTransUtils
    {
        #region 角度换算

        public static double degree2rad(double degree)
        {
            return degree * Math.PI / 180;
        }

        /// <summary>
        /// One arc second is π/648000 ≈ 4.8481e-6 rad. SevenParamTrans, FourParamTrans and both
        /// GetInverse methods convert their rotations here.
        /// </summary>
        public static double sec2rad(double second)
        {
            return second / 3600 * Math.PI / 180;
        }

        /// <summary>
        /// Height passes through unchanged; only B and L are scaled.
        /// </summary>
        public static void Degree2Rad(double B, double L, double H, out double rB, out double rL, out double rH)
        {
            rB = degree2rad(B);
            rL = degree2rad(L);
            rH = H;
        }

        public static void Rad2Degree(double B, double L, double H, out double dB, out double dL, out double dH)
        {
            dB = B * 180 / Math.PI;
            dL = L * 180 / Math.PI;
            dH = H;
        }

        #endregion

        #region 大地坐标与空间直角坐标

        /// <summary>
        /// 大地坐标（弧度）转空间直角坐标
        /// </summary>
        public static void BLH2XYZ(Ellipsoid ellipsoid, double B, double L, double H, out double X, out double Y, out double Z)
        {
            double sinB = Math.Sin(B);
            // N is the prime-vertical radius of curvature. At B = 0 it equals a, so a point on the
            // equator at L = 0 gets X = a + H.
            double N = ellipsoid.a / Math.Sqrt(1 - ellipsoid.e2 * sinB * sinB);
            X = (N + H) * Math.Cos(B) * Math.Cos(L);
            Y = (N + H) * Math.Cos(B) * Math.Sin(L);
            Z = (N * (1 - ellipsoid.e2) + H) * sinB;
        }

        /// <summary>
        /// 空间直角坐标转大地坐标（弧度）
        /// </summary>
        public static void XYZ2BLH(Ellipsoid ellipsoid, double X, double Y, double Z, out double B, out double L, out double H)
        {
            // At a pole p is 0 and Atan2 gives B = ±π/2. The height formula below then reduces to
            // |Z| − b.
            double p = Math.Sqrt(X * X + Y * Y);
            L = Math.Atan2(Y, X);
            // The starting guess applies the 1 − e² correction. Each pass recomputes N at the
            // current B and stops once B moves less than 1e-14 rad, or after 20 passes.
            B = Math.Atan2(Z, p * (1 - ellipsoid.e2));
            for (int i = 0; i < 20; i++)
            {
                double sinB = Math.Sin(B);
                double N = ellipsoid.a / Math.Sqrt(1 - ellipsoid.e2 * sinB * sinB);
                double next = Math.Atan2(Z + N * ellipsoid.e2 * sinB, p);
                bool done = Math.Abs(next - B) < 1e-14;
                B = next;
                if (done)
                    break;
            }
            double s = Math.Sin(B);
            // The form p·cosB + Z·sinB − a·√(1 − e²sin²B) stays finite at the poles, where cosB is
            // zero.
            H = p * Math.Cos(B) + Z * s - ellipsoid.a * Math.Sqrt(1 - ellipsoid.e2 * s * s);
        }

        #endregion

        #region 高斯投影

        //克吕格级数（至 n^4）：n 为第三扁率
        private static void GaussSeries(Ellipsoid ellipsoid, out double n, out double A, out double[] alpha, out double[] beta, out double[] delta)
        {
            // n = f/(2 − f) and A is the rectifying radius. alpha, beta and delta are four-term
            // coefficient arrays for the forward series, the inverse series and the step from
            // conformal to geodetic latitude. They are rebuilt on every projection call.
            n = ellipsoid.f / (2 - ellipsoid.f);
            double n2 = n * n, n3 = n2 * n, n4 = n3 * n;
            A = ellipsoid.a / (1 + n) * (1 + n2 / 4 + n4 / 64);
            alpha = new double[] {
                n / 2 - 2 * n2 / 3 + 5 * n3 / 16 + 41 * n4 / 180,
                13 * n2 / 48 - 3 * n3 / 5 + 557 * n4 / 1440,
                61 * n3 / 240 - 103 * n4 / 140,
                49561 * n4 / 161280 };
            beta = new double[] {
                n / 2 - 2 * n2 / 3 + 37 * n3 / 96 - n4 / 360,
                n2 / 48 + n3 / 15 - 437 * n4 / 1440,
                17 * n3 / 480 - 37 * n4 / 840,
                4397 * n4 / 161280 };
            delta = new double[] {
                2 * n - 2 * n2 / 3 - 2 * n3 + 116 * n4 / 45,
                7 * n2 / 3 - 8 * n3 / 5 - 227 * n4 / 45,
                56 * n3 / 15 - 136 * n4 / 35,
                4279 * n4 / 630 };
        }

        private static double Atanh(double x)
        {
            // Logarithmic form; x = ±1 makes the quotient infinite or zero.
            return 0.5 * Math.Log((1 + x) / (1 - x));
        }

        private static double Asinh(double x)
        {
            return Math.Log(x + Math.Sqrt(x * x + 1));
        }

        /// <summary>
        /// 高斯投影正算：大地坐标（弧度）转高斯平面坐标，x 为北向，y 为东向（含 500 公里东偏）
        /// </summary>
        public static void GaussProjectForward(Ellipsoid ellipsoid, double B, double L, double L0, out double x, out double y)
        {
            double n, A;
            double[] alpha, beta, delta;
            GaussSeries(ellipsoid, out n, out A, out alpha, out beta, out delta);

            // t is the tangent of the conformal latitude, taken from Atanh(sinB) −
            // e·Atanh(e·sinB). xi and eta are the spherical transverse-Mercator coordinates before
            // the Krüger correction.
            double e = Math.Sqrt(ellipsoid.e2);
            // L0 is subtracted directly from L, so it must be in radians too, while ProjectInfo.L0
            // holds degrees.
            double l = L - L0;
            double t = Math.Sinh(Atanh(Math.Sin(B)) - e * Atanh(e * Math.Sin(B)));
            double xi = Math.Atan2(t, Math.Cos(l));
            double eta = Atanh(Math.Sin(l) / Math.Sqrt(1 + t * t));

            // Example: at the equator on the central meridian (B = 0, l = 0), t, xi and eta are
            // all 0, so x = 0 and y = 500000.
            double sx = xi, sy = eta;
            for (int j = 1; j <= 4; j++)
            {
                sx += alpha[j - 1] * Math.Sin(2 * j * xi) * Math.Cosh(2 * j * eta);
                sy += alpha[j - 1] * Math.Cos(2 * j * xi) * Math.Sinh(2 * j * eta);
            }
            x = A * sx;
            y = A * sy + 500000;
        }

        /// <summary>
        /// 高斯投影反算：高斯平面坐标（x 北向，y 东向，含 500 公里东偏）转大地坐标（弧度）
        /// </summary>
        public static void GaussProjectBackward(Ellipsoid ellipsoid, double x, double y, double L0, out double B, out double L)
        {
            double n, A;
            double[] alpha, beta, delta;
            GaussSeries(ellipsoid, out n, out A, out alpha, out beta, out delta);

            // Strip the 500 km false easting and remove the beta series to get the spherical xi1
            // and eta1. Then take the conformal latitude chi and convert it to geodetic latitude
            // with the delta series.
            double xi = x / A;
            double eta = (y - 500000) / A;
            double xi1 = xi, eta1 = eta;
            for (int j = 1; j <= 4; j++)
            {
                xi1 -= beta[j - 1] * Math.Sin(2 * j * xi) * Math.Cosh(2 * j * eta);
                eta1 -= beta[j - 1] * Math.Cos(2 * j * xi) * Math.Sinh(2 * j * eta);
            }
            double chi = Math.Asin(Math.Sin(xi1) / Math.Cosh(eta1));
            B = chi;
            for (int j = 1; j <= 4; j++)
                B += delta[j - 1] * Math.Sin(2 * j * chi);
            // Longitude is returned in radians relative to L0; x = 0 and y = 500000 give B = 0 and
            // L = L0.
            L = L0 + Math.Atan2(Math.Sinh(eta1), Math.Cos(xi1));
        }

        #endregion

        #region 平面坐标偏移量

        /// <summary>
        /// 高斯平面坐标加上投影的偏移量（先按正算表达式换算，再加 DX、DY）
        /// </summary>
        public static void DeltaApply(ProjectInfo projectInfo, double x, double y, double h, out double X, out double Y, out double H)
        {
            // Both formulas read the original x and y, so the Y formula never sees the converted
            // X, and the constant offsets are added afterwards. Example with no formulas and DX =
            // 100: x = 3000000 becomes X = 3000100.
            X = string.IsNullOrEmpty(projectInfo.DXExpression) ? x : EvalExpression(x, y, projectInfo.DXExpression);
            Y = string.IsNullOrEmpty(projectInfo.DYExpression) ? y : EvalExpression(x, y, projectInfo.DYExpression);
            X += projectInfo.DX;
            Y += projectInfo.DY;
            H = h;
        }

        /// <summary>
        /// 减去投影的偏移量得到高斯平面坐标（先减 DX、DY，再按反算表达式换算）
        /// </summary>
        public static void DeltaReverse(ProjectInfo projectInfo, double X, double Y, double H, out double x, out double y, out double h)
        {
            // Offsets are removed first, and both reverse formulas then read the shifted X and Y.
            // A round trip through DeltaApply holds only when the reverse formulas undo the
            // forward ones.
            X -= projectInfo.DX;
            Y -= projectInfo.DY;
            x = string.IsNullOrEmpty(projectInfo.DXReverseExpression) ? X : EvalExpression(X, Y, projectInfo.DXReverseExpression);
            y = string.IsNullOrEmpty(projectInfo.DYReverseExpression) ? Y : EvalExpression(X, Y, projectInfo.DYReverseExpression);
            h = H;
        }

        #endregion

        #region 七参数与四参数

        /// <summary>
        /// 七参数空间直角坐标转换（布尔莎模型，旋转为秒，尺度为 ppm）
        /// </summary>
        public static void SevenParamTrans(TransParamSeven param, double X0, double Y0, double Z0, out double X1, out double Y1, out double Z1)
        {
            // Small-angle Bursa form: the rotations enter the matrix as plain radians, with no
            // sine or cosine. Example: M = 2 gives k = 1.000002, and with all rotations 0 the
            // result is D + k·X0.
            double rx = sec2rad(param.RX), ry = sec2rad(param.RY), rz = sec2rad(param.RZ);
            double k = 1 + param.M * 1e-6;
            X1 = param.DX + k * (X0 + rz * Y0 - ry * Z0);
            Y1 = param.DY + k * (-rz * X0 + Y0 + rx * Z0);
            Z1 = param.DZ + k * (ry * X0 - rx * Y0 + Z0);
        }

        /// <summary>
        /// 四参数平面坐标转换（旋转为秒，尺度为 ppm）
        /// </summary>
        public static void FourParamTrans(TransParamFour param, double x0, double y0, out double x1, out double y1)
        {
            // An exact plane rotation by r, followed by scaling and the shift. R = 0 and M = 0
            // reduce it to x1 = x0 + DX and y1 = y0 + DY.
            double r = sec2rad(param.R);
            double k = 1 + param.M * 1e-6;
            x1 = param.DX + k * (x0 * Math.Cos(r) - y0 * Math.Sin(r));
            y1 = param.DY + k * (x0 * Math.Sin(r) + y0 * Math.Cos(r));
        }

        #endregion

        #region 表达式

        /// <summary>
        /// 计算含变量 x、y 的四则运算表达式，支持 + - * / 与括号
        /// </summary>
        public static double EvalExpression(double x, double y, string expression)
        {
            // Precedence runs ParseSum (+, −), then ParseProduct (*, /), then ParseFactor (signs,
            // brackets, x, y, numbers), and each level is left-associative. Example: "2*(x+1)"
            // with x = 3 gives 8.
            ExpressionParser parser = new ExpressionParser(expression, x, y);
            double value = parser.ParseSum();
            parser.SkipSpaces();
            // Anything left unparsed raises FormatException with a 1-based position: "xy" stops
            // after x and fails at character 2.
            if (parser.Position < expression.Length)
                throw new FormatException(string.Format("表达式 \"{0}\" 第 {1} 个字符无法识别", expression, parser.Position + 1));
            return value;
        }

        private class ExpressionParser
        {
            private readonly string _text;
            private readonly double _x, _y;
            /// <summary>
            /// Index of the next unread character. Accept and ParseFactor advance it, and
            /// EvalExpression checks it after parsing.
            /// </summary>
            public int Position = 0;

            public ExpressionParser(string text, double x, double y)
            {
                _text = text;
                _x = x;
                _y = y;
            }

            public void SkipSpaces()
            {
                while (Position < _text.Length && char.IsWhiteSpace(_text[Position]))
                    Position++;
            }

            /// <summary>
            /// Skips whitespace, then consumes c only if it comes next. On a miss, Position stays
            /// just past the skipped spaces.
            /// </summary>
            private bool Accept(char c)
            {
                SkipSpaces();
                if (Position < _text.Length && _text[Position] == c)
                {
                    Position++;
                    return true;
                }
                return false;
            }

            public double ParseSum()
            {
                double value = ParseProduct();
                while (true)
                {
                    if (Accept('+'))
                        value += ParseProduct();
                    else if (Accept('-'))
                        value -= ParseProduct();
                    else
                        return value;
                }
            }

            private double ParseProduct()
            {
                double value = ParseFactor();
                while (true)
                {
                    if (Accept('*'))
                        value *= ParseFactor();
                    else if (Accept('/'))
                        value /= ParseFactor();
                    else
                        return value;
                }
            }

            private double ParseFactor()
            {
                // Unary signs recurse, so "--x" is x, and they bind tighter than * or /, so "-x*2"
                // is (−x)·2.
                if (Accept('-'))
                    return -ParseFactor();
                if (Accept('+'))
                    return ParseFactor();
                if (Accept('('))
                {
                    double value = ParseSum();
                    if (!Accept(')'))
                        throw Error("缺少 )");
                    return value;
                }
                // Letters are matched one character at a time, so x and y, in either case, are the
                // only names accepted.
                if (Accept('x') || Accept('X'))
                    return _x;
                if (Accept('y') || Accept('Y'))
                    return _y;

                int start = Position;
                // Digits and dots are collected greedily and then checked by TryParse, so "1.2.3"
                // is consumed whole and then rejected.
                while (Position < _text.Length && (char.IsDigit(_text[Position]) || _text[Position] == '.'))
                    Position++;
                // An exponent, with an optional sign, is read only after at least one digit or
                // dot; "1e" and "1e+" reach TryParse and fail.
                if (Position > start && Position < _text.Length && (_text[Position] == 'e' || _text[Position] == 'E'))
                {
                    Position++;
                    if (Position < _text.Length && (_text[Position] == '+' || _text[Position] == '-'))
                        Position++;
                    while (Position < _text.Length && char.IsDigit(_text[Position]))
                        Position++;
                }
                double number;
                // InvariantCulture fixes '.' as the decimal point whatever the machine locale.
                // Position == start means no number was found at all.
                if (Position == start || !double.TryParse(_text.Substring(start, Position - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    throw Error("应为数字、x、y 或 (");
                return number;
            }

            private Exception Error(string message)
            {
                // Position is where parsing stopped, so the reported character is the one just
                // after the last consumed token.
                return new FormatException(string.Format("表达式 \"{0}\" 第 {1} 个字符处{2}", _text, Position + 1, message));
            }
        }

        #endregion
    }
}
