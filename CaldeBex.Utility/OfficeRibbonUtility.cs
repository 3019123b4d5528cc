/*
 * Builds the path of the PowerPoint ribbon's XML file in the installation folder that
 * ConfigurationUtility reports, and the paths of the icons in that folder's icons subfolder. It
 * also loads an icon as an Image and converts it to a COM picture through a private AxHost
 * subclass.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CaldeBex.Utility
{
    /// <summary>
    /// Names the ribbon's files in the installation folder and turns an icon into the picture that
    /// the ribbon takes.
    /// </summary>
    public class OfficeRibbonUtility
    {
        public string getPowerPointCustomUIFilename()
        {
            return Path.Combine(ConfigurationUtility.getInstallationFolder(), "CaldeBexPowerPointRibbon.xml");
        }

        public string getPowerPointApplyFinalDIconfilename() { return getIconFilename("applyFinalDesign.png"); }
        public string getPowerPoint5MinIconfilename() { return getIconFilename("5Minutes.png"); }
        public string getPowerPoint15MinIconfilename() { return getIconFilename("15Minutes.png"); }
        public string getPowerPoint45MinIconfilename() { return getIconFilename("45Minutes.png"); }
        public string getAutoConfigurationIconfilename() { return getIconFilename("autoConfiguration.png"); }
        public string getEditConfigurationIconfilename() { return getIconFilename("editConfiguration.png"); }
        public string getRestoreConfigurationIconfilename() { return getIconFilename("restoreConfiguration.png"); }

        public Image getImage(string filename)
        {
            // Image.FromFile keeps the file open until the Image is disposed, and throws
            // FileNotFoundException when the icon is missing.
            return Image.FromFile(filename);
        }

        public stdole.IPictureDisp convertImage(Image image)
        {
            return PictureConverter.convert(image);
        }

        private string getIconFilename(string name)
        {
            return Path.Combine(ConfigurationUtility.getInstallationFolder(), "icons", name);
        }

        /// <summary>
        /// AxHost keeps the picture conversion protected: a subclass reaches it.
        /// </summary>
        private class PictureConverter : AxHost
        {
            /// <summary>
            /// AxHost's constructor needs a class ID string. No instance of this class is made,
            /// since only the static convert is used, so an empty string is passed.
            /// </summary>
            private PictureConverter() : base(string.Empty)
            {
            }

            public static stdole.IPictureDisp convert(Image image)
            {
                // GetIPictureDispFromPicture is a protected static member of AxHost that returns
                // object, hence the cast.
                return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
            }
        }
    }
}
