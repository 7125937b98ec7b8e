// Stand-in for SharpMap (not served), a plain renderer: what a mouse drag or click on the MapBox does.
namespace SharpMap.Forms
{
    public enum MapBoxTools
    {
        None,
        Pan,
        ZoomIn,
        ZoomWindow
    }
}
