/*
 * Colors map features by a value stored per country. The constructor fills a brush list for a
 * density scale taken from settings, and GetCountryStyle picks one brush for each country row.
 * SetHistoricalData must be called before any style is requested, because GetCountryStyle reads
 * that list directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Collector;
using BriveZo.Reporter.Core.Properties;
using SharpMap.Data;
using SharpMap.Styles;

internal sealed class CountryColorMap
{
    private IList<Brush> brushes;
    private HistoricalDataList historicalData;

    internal CountryColorMap()
    {
        SetBrushes(new List<Brush>());
        // GetCountryStyle indexes this list with Value2 times 100, so the indexes run from 0 to
        // 100 when Value2 lies between 0 and 1.
        ChartFactory.InitializeBrushes(101, GetBrushes(), Settings.Default.ColorMapDensityLow, Settings.Default.ColorMapDensityHigh, Settings.Default.ColorMapCountry);
    }

    internal IList<Brush> GetBrushes()
    {
        return brushes;
    }

    internal void SetBrushes(IList<Brush> value)
    {
        brushes = value;
    }

    internal HistoricalDataList GetHistoricalData()
    {
        return historicalData;
    }

    internal void SetHistoricalData(HistoricalDataList value)
    {
        historicalData = value;
    }

    internal VectorStyle GetCountryStyle(FeatureDataRow row)
    {
        // The country name cell is upper-cased and normalized before it is used as the key into
        // the historical data.
        string countryName = ChartFactory.NormalizeCountryName(row[EncodedStringTable.LookupString(-1810979057)].ToString().ToUpperInvariant());
        HistoricalData data = GetHistoricalData()[countryName];
        if (data != null)
        {
            var style = new VectorStyle();
            // Value2 is scaled to a brush index: 0.42 becomes 42.0, and Convert.ToInt16 rounds it
            // to 42. The value must keep the index inside the brush list, or the indexer throws.
            style.Fill = GetBrushes()[Convert.ToInt16(data.Value2 * 100d)];
            style.Outline = Pens.DarkGray;
            style.EnableOutline = true;
            return style;
        }
        // A country with no matching entry gets null, and no style is built for it.
        return null;
    }
}
