// Stand-in for the XF.Material.Forms package's Material: there are no native renderers to set up.
using Xamarin.Forms;

namespace XF.Material.Forms
{
    public static class Material
    {
        public static void Init(Application app)
        {
        }
    }
}
