/*
 * Encodes an image in a chosen format as a Base64 string; the scanner service uses it to return
 * scans as text.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using WIA;

namespace SelfHost
{
    public class ImageHelper
    {
        public static string ImageToBase64(Image image, ImageFormat format)
        {
            // A null image yields an empty string instead of an exception.
            if (image == null) return string.Empty;

            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                byte[] imageBytes = ms.ToArray();
                return Convert.ToBase64String(imageBytes);
            }
        }

    }
}
