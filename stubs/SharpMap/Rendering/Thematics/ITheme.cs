// Stand-in for SharpMap (not served), a plain renderer: chooses the style of each feature a layer draws.
using SharpMap.Data;
using SharpMap.Styles;

namespace SharpMap.Rendering.Thematics
{
    public interface ITheme
    {
        VectorStyle GetStyle(FeatureDataRow row);
    }
}
