// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.Utils
{
    /// <summary>Holds the images a bar manager's designer stream carries (a resource object).</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }
}
