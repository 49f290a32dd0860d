// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.Display): algorithmic and random colour ramps.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Display
{
    // Enumerates a ramp's colours (packed RGB) as new RgbColorClass objects; null after the last.
    internal class EnumColorsClass : IEnumColors
    {
        private readonly List<int> colors;
        private int index;

        internal EnumColorsClass(List<int> colors)
        {
            this.colors = colors;
        }

        public void Reset()
        {
            index = 0;
        }

        public IColor Next()
        {
            if (index >= colors.Count)
            {
                return null;
            }
            RgbColorClass color = new RgbColorClass();
            color.RGB = colors[index++];
            return color;
        }
    }

    public class AlgorithmicColorRampClass : IAlgorithmicColorRamp, ICopyable
    {
        private List<int> colors = new List<int>();

        public esriColorRampAlgorithm Algorithm { get; set; } = esriColorRampAlgorithm.esriHSVAlgorithm;
        public IColor FromColor { get; set; }
        public IColor ToColor { get; set; }
        public int Size { get; set; }

        public IEnumColors Colors
        {
            get { return new EnumColorsClass(colors); }
        }

        // Interpolates FromColor to ToColor over Size colours in the algorithm's colour space.
        public void CreateRamp(out bool ok)
        {
            colors = new List<int>();
            ok = Size > 0 && FromColor != null && ToColor != null;
            if (!ok)
            {
                return;
            }
            double[] from = ToSpace(FromColor), to = ToSpace(ToColor);
            if (Algorithm == esriColorRampAlgorithm.esriLabLChAlgorithm && Math.Abs(to[2] - from[2]) > 180)
            {
                // Go round the hue circle the short way.
                to[2] += to[2] < from[2] ? 360 : -360;
            }
            for (int i = 0; i < Size; i++)
            {
                double t = Size == 1 ? 0 : (double)i / (Size - 1);
                double[] c = new double[3];
                for (int k = 0; k < 3; k++)
                {
                    c[k] = from[k] + (to[k] - from[k]) * t;
                }
                colors.Add(FromSpace(c));
            }
        }

        private double[] ToSpace(IColor color)
        {
            double x, y, z;
            if (Algorithm == esriColorRampAlgorithm.esriHSVAlgorithm)
            {
                IHsvColor hsv = color as IHsvColor;
                if (hsv != null)
                {
                    return new double[] { hsv.Hue, hsv.Saturation, hsv.Value };
                }
                ColorMath.RgbToHsv(color.RGB, out x, out y, out z);
                return new double[] { x, y, z };
            }
            ColorMath.RgbToLab(color.RGB, out x, out y, out z);
            if (Algorithm == esriColorRampAlgorithm.esriLabLChAlgorithm)
            {
                double h = Math.Atan2(z, y) * 180 / Math.PI;
                return new double[] { x, Math.Sqrt(y * y + z * z), h < 0 ? h + 360 : h };
            }
            return new double[] { x, y, z };
        }

        private int FromSpace(double[] c)
        {
            if (Algorithm == esriColorRampAlgorithm.esriHSVAlgorithm)
            {
                return ColorMath.HsvToRgb(c[0], c[1], c[2]);
            }
            if (Algorithm == esriColorRampAlgorithm.esriLabLChAlgorithm)
            {
                double h = c[2] * Math.PI / 180;
                return ColorMath.LabToRgb(c[0], c[1] * Math.Cos(h), c[1] * Math.Sin(h));
            }
            return ColorMath.LabToRgb(c[0], c[1], c[2]);
        }

        object ICopyable.CopyObject()
        {
            AlgorithmicColorRampClass copy = (AlgorithmicColorRampClass)MemberwiseClone();
            copy.colors = new List<int>(colors);
            copy.FromColor = Copier.Of(FromColor);
            copy.ToColor = Copier.Of(ToColor);
            return copy;
        }
    }

    public class RandomColorRampClass : IRandomColorRamp, ICopyable
    {
        private List<int> colors = new List<int>();

        public int StartHue { get; set; }
        public int EndHue { get; set; } = 360;
        public int MinSaturation { get; set; }
        public int MaxSaturation { get; set; } = 100;
        public int MinValue { get; set; }
        public int MaxValue { get; set; } = 100;
        public int Seed { get; set; }
        public int Size { get; set; }

        public IEnumColors Colors
        {
            get { return new EnumColorsClass(colors); }
        }

        // Draws Size colours with hue between StartHue and EndHue and saturation and value within
        // their ranges, from a generator seeded by Seed (so the same settings give the same colours).
        public void CreateRamp(out bool ok)
        {
            colors = new List<int>();
            ok = Size > 0;
            // The colours come from System.Random, so one Seed gives the same colours on every run
            // of this stub, but not the colours ArcObjects gives for that Seed.
            Random random = new Random(Seed);
            for (int i = 0; i < Size; i++)
            {
                double h = StartHue + random.NextDouble() * (EndHue - StartHue);
                double s = MinSaturation + random.NextDouble() * (MaxSaturation - MinSaturation);
                double v = MinValue + random.NextDouble() * (MaxValue - MinValue);
                colors.Add(ColorMath.HsvToRgb(h, s, v));
            }
        }

        object ICopyable.CopyObject()
        {
            RandomColorRampClass copy = (RandomColorRampClass)MemberwiseClone();
            copy.colors = new List<int>(colors);
            return copy;
        }
    }
}
