// Stand-in for the commercial DevExpress UI library (skins, look-and-feel, appearance, image
// collections). Skins are a renderer's concern: every member here is a plain no-op that only
// keeps the values it is given.
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace DevExpress.Skins
{
    /// <summary>
    /// Skin registry; registering an assembly has nothing to do here.
    /// </summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        public void RegisterAssembly(Assembly assembly)
        {
        }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>
    /// The program's own skin; only its assembly is registered.
    /// </summary>
    public class TelreNorSkin
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Look-and-feel component of a form; the skin name is only stored.
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
    }

    public class LookAndFeelSettings
    {
        public string SkinName { get; set; }
    }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// Image list of the ribbon; not drawn by this stand-in.
    /// </summary>
    public class ImageCollection : Component
    {
    }

    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; }
    }
}
