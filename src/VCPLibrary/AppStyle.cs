using System.Drawing;

namespace VCPLibrary
{
    public static class AppStyle
    {
        private static Icon icon;

        // The program's icon; VCP.ico is a blank placeholder.
        public static Icon getIcon()
        {
            if (icon == null)
                icon = new Icon(typeof(AppStyle).Assembly.GetManifestResourceStream("VCP.ico"));
            return icon;
        }
    }
}
