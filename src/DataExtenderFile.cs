/*
 * Holds the settings for one file type: an array of extensions, a description string, and a
 * delegate that takes a file name and returns an object.
 */
namespace Gaia.ExtenderHelper
{
    public delegate object GetPreviewGeoObjectFromFile(string filename);

    public class DataExtenderFile
    {
        private string[] _fileExtensions;
        public string[] FileExtensions
        {
            get { return _fileExtensions; }
            set { _fileExtensions = value; }
        }

        private string _fileExtensionDescription;
        public string FileExtensionDescription
        {
            get { return _fileExtensionDescription; } set { _fileExtensionDescription = value; }
        }

        /// <summary>
        /// This is a plain public field, not an event, so it stays null until assigned and invoking
        /// it while null throws.
        /// </summary>
        public GetPreviewGeoObjectFromFile GetPreviewGeoObjectFromFile;
    }
}
