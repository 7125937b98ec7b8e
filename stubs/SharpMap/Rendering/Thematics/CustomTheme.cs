// Stand-in for SharpMap (not served), a plain renderer: a theme asking a method for each feature's style, falling back
// to DefaultStyle where the method answers null.
using SharpMap.Data;
using SharpMap.Styles;

namespace SharpMap.Rendering.Thematics
{
    public class CustomTheme : ITheme
    {
        public delegate VectorStyle GetStyleMethod(FeatureDataRow row);

        private readonly GetStyleMethod _getStyle;

        public CustomTheme(GetStyleMethod getStyleMethod)
        {
            _getStyle = getStyleMethod;
            DefaultStyle = new VectorStyle();
        }

        public VectorStyle DefaultStyle { get; set; }

        public VectorStyle GetStyle(FeatureDataRow row)
        {
            VectorStyle style = _getStyle == null ? null : _getStyle(row);
            return style ?? DefaultStyle;
        }
    }
}
