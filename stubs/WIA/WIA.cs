// Stand-in for the Windows Image Acquisition library and its scanner, which cannot be had here.
// It holds only the members that SelfHost calls. The scanner's glass is the image file named by
// the environment variable WIA_SCANNER_PAGE, read at each scan; unset or missing, nothing is
// scanned.
using System;
using System.IO;

namespace WIA
{
    /// <summary>
    /// The acquisition dialog: scans one page from the scanner.
    /// </summary>
    public class CommonDialogClass
    {
        /// <summary>
        /// Returns the page lying on the glass, or null when there is none.
        /// </summary>
        public ImageFile ShowAcquireImage()
        {
            string page = Environment.GetEnvironmentVariable("WIA_SCANNER_PAGE");
            if (string.IsNullOrEmpty(page) || !File.Exists(page))
            {
                return null;
            }
            return new ImageFile(File.ReadAllBytes(page));
        }
    }

    /// <summary>
    /// One scanned image, kept in memory until it is saved.
    /// </summary>
    public class ImageFile
    {
        private readonly byte[] data;

        internal ImageFile(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Writes the image to a new file; an existing file is an error, as with WIA.
        /// </summary>
        public void SaveFile(string filename)
        {
            using (FileStream stream = new FileStream(filename, FileMode.CreateNew))
            {
                stream.Write(this.data, 0, this.data.Length);
            }
        }
    }
}
