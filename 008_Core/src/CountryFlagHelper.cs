/*
 * Fills country names and flag images into historical data, and finds the key with the largest
 * summed value. Both assign methods match each entry's SecondaryKey against Country.Code. When no
 * country matches, they fall back to the unknown label with no image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Core.Win;
using BriveZo.Resources;
using System.Drawing;

internal sealed class CountryFlagHelper
{
    static readonly IList<Brush> BrushesByDensity = new List<Brush>();

    internal static void AssignCountryFlags(string campo, HistoricalDataList list, List<Country> countries)
    {
        // list must be non-null. countries is searched linearly for every entry, so the cost grows
        // with the list size times the country count.
        Validator.ArgumentNotNull(list, "historicalDataList");

        foreach (HistoricalData data in list)
        {
            Country country = countries.Find(c => c.Code == data.SecondaryKey);
            if (country != null)
            {
                data.Description = country.Name;
                // Flag resources are looked up by the lower-cased code. A result that is not a
                // Bitmap becomes null through the as cast.
                data.BinaryData = ResourcesHelper.GetCountryFlag(country.Code.ToLower()) as Bitmap;
            }
            else
            {
                // BinaryData is cleared so that an entry already holding an image does not keep it
                // once its code matches no country.
                data.Description = BriveZo.Resources.Properties.Resources.LabelUnknown;
                data.BinaryData = null;
            }
        }
    }

    internal static string FindDominantKey(HistoricalDataList list)
    {
        // Values are totalled per SecondaryKey, so repeated keys add up.
        var principaisPaises = new Dictionary<string, double>();
        foreach (HistoricalData item in list)
        {
            if (principaisPaises.ContainsKey(item.SecondaryKey))
            {
                principaisPaises[item.SecondaryKey] += item.Value;
            }
            else
            {
                principaisPaises.Add(item.SecondaryKey, item.Value);
            }
        }

        string max = string.Empty;
        double valor = 0;

        // The query is deferred and captures valor, so each key is tested against the running
        // maximum while the loop below updates it. Example: totals A=5, B=3, C=5 yield A (5>=0),
        // skip B (3<5), then yield C (5>=5), so C is returned. When totals tie, the key enumerated
        // later wins.
        IEnumerable<string> kk = from key in principaisPaises.Keys
                                 where principaisPaises[key] >= valor
                                 select key;

        foreach (var item in kk)
        {
            max = item;
            valor = principaisPaises[item];
        }
        // An empty list, or one whose totals are all negative, returns string.Empty.
        return max;
    }

    internal static void AssignCountryFlagsByName(string campo, HistoricalDataList list, List<Country> countries)
    {
        Validator.ArgumentNotNull(list, "historicalDataList");

        foreach (HistoricalData data in list)
        {
            // Matching here is by Code against SecondaryKey, exactly as in AssignCountryFlags.
            Country country = countries.Find(c => c.Code == data.SecondaryKey);
            if (country != null)
            {
                data.Description = country.Name;
                data.BinaryData = ResourcesHelper.GetCountryFlag(country.Code.ToLower()) as Bitmap;
            }
            else
            {
                data.Description = BriveZo.Resources.Properties.Resources.LabelUnknown;
                data.BinaryData = null;
            }
        }
    }
}
