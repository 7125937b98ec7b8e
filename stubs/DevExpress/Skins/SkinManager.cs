// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Skins
{
    /// <summary>Keeps the names of the registered skins; skins draw nothing in this stand-in.</summary>
    public class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();
        private readonly List<SkinContainer> skins = new List<SkinContainer> { new SkinContainer("Default") };

        public static SkinManager Default
        {
            get { return defaultManager; }
        }

        public static bool AllowFormSkins { get; private set; }

        public IEnumerable<SkinContainer> Skins
        {
            get { return skins; }
        }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }

        public void RegisterSkin(string skinName)
        {
            if (!skins.Any(skin => skin.SkinName == skinName))
                skins.Add(new SkinContainer(skinName));
        }
    }
}
