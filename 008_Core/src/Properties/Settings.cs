using System.Configuration;
using System.Drawing;

namespace BriveZo.Reporter.Core.Properties
{
    /// <summary>
    /// The report pipeline's settings: the colours of the audience maps and the names of the comparison layouts.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>The sea around the countries.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("LightSteelBlue")]
        public Color ColorMapSea
        {
            get { return (Color)this["ColorMapSea"]; }
        }

        /// <summary>A country without audience.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("WhiteSmoke")]
        public Color ColorMapCountry
        {
            get { return (Color)this["ColorMapCountry"]; }
        }

        /// <summary>A country with the fewest sessions.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("LightYellow")]
        public Color ColorMapDensityLow
        {
            get { return (Color)this["ColorMapDensityLow"]; }
        }

        /// <summary>A country with the most sessions.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("DarkRed")]
        public Color ColorMapDensityHigh
        {
            get { return (Color)this["ColorMapDensityHigh"]; }
        }

        /// <summary>Layout of the platforms' sessions compared with another period.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("RelatorioProgramacaoComparativoData.repx")]
        public string RelatorioProgramacaoComparativoData
        {
            get { return (string)this["RelatorioProgramacaoComparativoData"]; }
        }

        /// <summary>Layout of the peaks of the period compared with another period.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("RelatorioProgramacaoComparativoTempo.repx")]
        public string RelatorioProgramacaoComparativoTempo
        {
            get { return (string)this["RelatorioProgramacaoComparativoTempo"]; }
        }

        /// <summary>Layout of the qualified sessions by channel compared with another period.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("RelatorioProgramacaoComparativoTipo.repx")]
        public string RelatorioProgramacaoComparativoTipo
        {
            get { return (string)this["RelatorioProgramacaoComparativoTipo"]; }
        }
    }
}
