using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using SharpMap;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;

namespace BriveZo.Collector
{
    /// <summary>
    /// Builds the audience maps of the Dashboard and the Reporter: the countries and the listeners' places.
    /// </summary>
    public static class ChartFactory
    {
        /// <summary>
        /// A map whose first layer holds the countries of the shape file in the maps directory, followed by a
        /// layer for the places of one session and a layer for the places of several sessions.
        /// </summary>
        /// <param name="mapsDirectory">The reference maps directory.</param>
        public static Map InitializeMap(string mapsDirectory)
        {
            var map = new Map();

            string shapeFile = Directory.Exists(mapsDirectory)
                                   ? Directory.GetFiles(mapsDirectory, "*.shp").OrderBy(f => f).FirstOrDefault()
                                   : null;
            IProvider countries = shapeFile != null
                                      ? (IProvider) new ShapeFile(shapeFile)
                                      : new GeometryProvider(new Collection<Geometry>());
            map.Layers.Add(new VectorLayer("Countries", countries));

            var single = new VectorLayer("Listeners", new GeometryProvider(new Collection<Geometry>()));
            single.Style.PointColor = Brushes.Orange;
            single.Style.PointSize = 4f;
            map.Layers.Add(single);

            var several = new VectorLayer("Audiences", new GeometryProvider(new Collection<Geometry>()));
            several.Style.PointColor = Brushes.Red;
            several.Style.PointSize = 7f;
            map.Layers.Add(several);

            return map;
        }

        /// <summary>
        /// Fills the brushes: the first in the colour of a country without audience, the others shading
        /// evenly from the lowest density colour to the highest.
        /// </summary>
        /// <param name="count">The number of brushes.</param>
        /// <param name="brushes">The list to fill.</param>
        /// <param name="low">The colour of the lowest density.</param>
        /// <param name="high">The colour of the highest density.</param>
        /// <param name="country">The colour of a country without audience.</param>
        public static void InitializeBrushes(int count, IList<Brush> brushes, Color low, Color high, Color country)
        {
            brushes.Add(new SolidBrush(country));
            for (int i = 1; i < count; i++)
            {
                double ratio = count > 2 ? (i - 1) / (double) (count - 2) : 1d;
                brushes.Add(new SolidBrush(Color.FromArgb(
                                               Shade(low.A, high.A, ratio),
                                               Shade(low.R, high.R, ratio),
                                               Shade(low.G, high.G, ratio),
                                               Shade(low.B, high.B, ratio))));
            }
        }

        /// <summary>
        /// A country name of the map as the country list writes it (upper case, without surrounding spaces).
        /// </summary>
        public static string NormalizeCountryName(string name)
        {
            return name == null ? string.Empty : name.Trim().ToUpperInvariant();
        }

        /// <summary>
        /// A country code of the map as the country list writes it (upper case, without surrounding spaces).
        /// </summary>
        public static string NormalizeCountryCode(string code)
        {
            return NormalizeCountryName(code);
        }

        private static int Shade(byte from, byte to, double ratio)
        {
            return (int) (from + (to - from) * ratio + 0.5);
        }
    }
}
