// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.Skins
{
    /// <summary>A registered skin, known by its name.</summary>
    public class SkinContainer
    {
        public SkinContainer(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; private set; }
    }
}
