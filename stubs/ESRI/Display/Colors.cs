// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Display): RGB and HSV colours.
// RGB packs red + green * 256 + blue * 65536; HSV has hue 0-360, saturation and value 0-100.
using System;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Display
{
    public class RgbColorClass : IRgbColor, ICopyable
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
        /// <summary>
        /// NullColor is only stored. ArcObjects leaves a null colour undrawn, but nothing in this
        /// stub draws.
        /// </summary>
        public bool NullColor { get; set; }
        public byte Transparency { get; set; } = 255;

        public int RGB
        {
            get { return ColorMath.Pack(Red, Green, Blue); }
            set
            {
                Red = value & 0xFF;
                Green = (value >> 8) & 0xFF;
                Blue = (value >> 16) & 0xFF;
            }
        }

        object ICopyable.CopyObject()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// RgbColor is a plain subclass of RgbColorClass here. In the ArcObjects interop assembly it is
    /// the coclass interface, which RgbColorClass implements. So `x is RgbColor` is false here for
    /// an object created as RgbColorClass, though it is true in ArcObjects.
    /// </summary>
    public class RgbColor : RgbColorClass
    {
    }

    public class HsvColorClass : IHsvColor, ICopyable
    {
        public int Hue { get; set; }
        public int Saturation { get; set; }
        public int Value { get; set; }
        public bool NullColor { get; set; }
        public byte Transparency { get; set; } = 255;

        public int RGB
        {
            get { return ColorMath.HsvToRgb(Hue, Saturation, Value); }
            set
            {
                double h, s, v;
                ColorMath.RgbToHsv(value, out h, out s, out v);
                Hue = (int)Math.Round(h) % 360;
                Saturation = (int)Math.Round(s);
                Value = (int)Math.Round(v);
            }
        }

        object ICopyable.CopyObject()
        {
            return MemberwiseClone();
        }
    }

    // Plumbing: conversions between packed ESRI RGB, HSV and CIE L*a*b* (sRGB, D65 white).
    internal static class ColorMath
    {
        internal static RgbColorClass NewRgb(int r, int g, int b)
        {
            RgbColorClass color = new RgbColorClass();
            color.Red = r;
            color.Green = g;
            color.Blue = b;
            return color;
        }

        internal static int Pack(int r, int g, int b)
        {
            return (r & 0xFF) + (g & 0xFF) * 256 + (b & 0xFF) * 65536;
        }

        private static int Channel(double x)
        {
            return (int)Math.Round(Math.Max(0, Math.Min(255, x)));
        }

        internal static int HsvToRgb(double h, double s, double v)
        {
            double sv = s / 100.0, vv = v / 100.0;
            double c = vv * sv;
            double hh = ((h % 360) + 360) % 360 / 60.0;
            double x = c * (1 - Math.Abs(hh % 2 - 1));
            double r = 0, g = 0, b = 0;
            switch ((int)hh)
            {
                case 0: r = c; g = x; break;
                case 1: r = x; g = c; break;
                case 2: g = c; b = x; break;
                case 3: g = x; b = c; break;
                case 4: r = x; b = c; break;
                default: r = c; b = x; break;
            }
            double m = vv - c;
            return Pack(Channel((r + m) * 255), Channel((g + m) * 255), Channel((b + m) * 255));
        }

        internal static void RgbToHsv(int rgb, out double h, out double s, out double v)
        {
            double r = (rgb & 0xFF) / 255.0, g = ((rgb >> 8) & 0xFF) / 255.0, b = ((rgb >> 16) & 0xFF) / 255.0;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            double d = max - min;
            h = 0;
            if (d > 0)
            {
                if (max == r)
                {
                    h = 60 * (((g - b) / d + 6) % 6);
                }
                else if (max == g)
                {
                    h = 60 * ((b - r) / d + 2);
                }
                else
                {
                    h = 60 * ((r - g) / d + 4);
                }
            }
            s = max == 0 ? 0 : d / max * 100;
            v = max * 100;
        }

        private static double ToLinear(double c)
        {
            return c <= 0.04045 ? c / 12.92 : Math.Pow((c + 0.055) / 1.055, 2.4);
        }

        private static double FromLinear(double c)
        {
            return c <= 0.0031308 ? c * 12.92 : 1.055 * Math.Pow(c, 1 / 2.4) - 0.055;
        }

        private static double F(double t)
        {
            return t > 216.0 / 24389 ? Math.Pow(t, 1.0 / 3) : (24389.0 / 27 * t + 16) / 116;
        }

        private static double FInverse(double t)
        {
            return t * t * t > 216.0 / 24389 ? t * t * t : (116 * t - 16) * 27 / 24389;
        }

        internal static void RgbToLab(int rgb, out double l, out double a, out double b)
        {
            double r = ToLinear((rgb & 0xFF) / 255.0), g = ToLinear(((rgb >> 8) & 0xFF) / 255.0), bl = ToLinear(((rgb >> 16) & 0xFF) / 255.0);
            double x = (0.4124 * r + 0.3576 * g + 0.1805 * bl) / 0.95047;
            double y = 0.2126 * r + 0.7152 * g + 0.0722 * bl;
            double z = (0.0193 * r + 0.1192 * g + 0.9505 * bl) / 1.08883;
            l = 116 * F(y) - 16;
            a = 500 * (F(x) - F(y));
            b = 200 * (F(y) - F(z));
        }

        internal static int LabToRgb(double l, double a, double b)
        {
            double fy = (l + 16) / 116;
            double x = FInverse(fy + a / 500) * 0.95047;
            double y = FInverse(fy);
            double z = FInverse(fy - b / 200) * 1.08883;
            double r = 3.2406 * x - 1.5372 * y - 0.4986 * z;
            double g = -0.9689 * x + 1.8758 * y + 0.0415 * z;
            double bl = 0.0557 * x - 0.2040 * y + 1.0570 * z;
            return Pack(Channel(FromLinear(r) * 255), Channel(FromLinear(g) * 255), Channel(FromLinear(bl) * 255));
        }
    }
}
