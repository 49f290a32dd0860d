// A plain stand-in for ArcGIS Engine (ESRI.ArcGIS.esriSystem): property set, object copy and the quantile classifier.
using System;
using System.Collections.Generic;

namespace ESRI.ArcGIS.esriSystem
{
    // Plumbing: stand-in objects that IObjectCopy.Copy can copy implement this (a deep copy of the same class).
    internal interface ICopyable
    {
        object CopyObject();
    }

    internal static class Copier
    {
        // A deep copy of o when it is a copyable stand-in object, else o itself (null stays null).
        internal static T Of<T>(T o) where T : class
        {
            ICopyable c = o as ICopyable;
            return c == null ? o : (T)c.CopyObject();
        }
    }

    public class PropertySetClass : IPropertySet
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void SetProperty(string Name, object Value)
        {
            properties[Name] = Value;
        }
    }

    public class ObjectCopyClass : IObjectCopy
    {
        public object Copy(object pInObject)
        {
            ICopyable c = pInObject as ICopyable;
            if (c == null)
            {
                throw new ArgumentException("This object can't be copied.");
            }
            return c.CopyObject();
        }
    }

    public class QuantileClass : IClassifyGEN
    {
        private double[] breaks;

        public object ClassBreaks
        {
            get { return breaks; }
        }

        // Quantile breaks: each class holds about the same number of records. Breaks are the minimum,
        // then each class's upper bound; classes that would be empty are dropped, so numClasses may
        // come back smaller.
        public void Classify(object doubleArrayValues, object longArrayFrequencies, ref int numClasses)
        {
            Array values = (Array)doubleArrayValues;
            Array frequencies = (Array)longArrayFrequencies;
            SortedDictionary<double, long> counts = new SortedDictionary<double, long>();
            long total = 0;
            for (int i = 0; i < values.Length; i++)
            {
                double value = Convert.ToDouble(values.GetValue(i));
                long frequency = Convert.ToInt64(frequencies.GetValue(i));
                long old;
                counts.TryGetValue(value, out old);
                counts[value] = old + frequency;
                total += frequency;
            }
            int classes = Math.Min(numClasses, counts.Count);
            if (classes <= 0)
            {
                breaks = new double[0];
                numClasses = 0;
                return;
            }
            double[] sorted = new double[counts.Count];
            long[] cumulative = new long[counts.Count];
            int n = 0;
            long sum = 0;
            foreach (KeyValuePair<double, long> pair in counts)
            {
                sum += pair.Value;
                sorted[n] = pair.Key;
                cumulative[n++] = sum;
            }
            // Each inner break is the value (below the maximum) whose cumulative count is nearest
            // to its share of the total; the maximum closes the last class.
            List<double> result = new List<double>();
            result.Add(sorted[0]);
            int previous = -1;
            for (int j = 1; j < classes; j++)
            {
                double target = (double)total * j / classes;
                int best = 0;
                for (int i = 1; i < n - 1; i++)
                {
                    if (Math.Abs(cumulative[i] - target) < Math.Abs(cumulative[best] - target))
                    {
                        best = i;
                    }
                }
                if (best > previous)
                {
                    result.Add(sorted[best]);
                    previous = best;
                }
            }
            result.Add(sorted[n - 1]);
            breaks = result.ToArray();
            numClasses = breaks.Length - 1;
        }
    }
}
