// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using DevExpress.Skins;

namespace DevExpress.UserSkins
{
    /// <summary>Registers the bonus skin set (one skin named "Bonus"; skins draw nothing in this stand-in).</summary>
    public static class BonusSkins
    {
        public static void Register()
        {
            SkinManager.Default.RegisterSkin("Bonus");
        }
    }
}
