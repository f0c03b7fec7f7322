/*
 * Exposes one web GET operation at the "GetScan2" URI template. It opens a scanning form, reads
 * the comma-separated file paths the form reports, and returns each image as Base64 JPEG followed
 * by a comma. After a successful dialog, a background thread deletes those files. The filenames
 * field carries the paths from GetScan to DeleteScannedFiles. Any error while scanning or encoding
 * returns an empty string.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Threading;
using System.Windows.Forms;
using WIA;

namespace SelfHost
{
    [ServiceContract]
    public interface IScannerService
    {
        [OperationContract]
        [WebInvoke(Method = "GET", BodyStyle = WebMessageBodyStyle.Wrapped,
         ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetScan2")]
        string GetScan();
    }
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]

    public class ScannerService : IScannerService
    {
        public string GetScan()
        {
            string result = "";
            CommonDialogClass dialogObj = new CommonDialogClass();
            Form1 f = null;
            try
            {
                f = new Form1();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    string scannedFiles = f.getText();
                    filenames = scannedFiles.Split(',');
                    // The last split entry is never read, so the text should end with a comma;
                    // "a.jpg,b.jpg," splits into three parts and only the first two are read.
                    for (int i = 0; i < filenames.Length - 1; i++)
                    {
                        string imgbase64 = "";
                        // Disposing the image releases its hold on the file before the deletion
                        // thread runs.
                        using (Image img = Image.FromFile(filenames[i]))
                        {
                            imgbase64 = ImageHelper.ImageToBase64(img, ImageFormat.Jpeg);
                        }
                        result = result + imgbase64 + ",";
                    }
                    // Deletion runs apart from the request, so GetScan returns without waiting for
                    // the files to be removed.
                    Thread deleteThread = new Thread(DeleteScannedFiles);

                    deleteThread.Start();


                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return "";
            }
            finally
            {
                // The form is released whether the scan succeeded, was cancelled or failed.
                f?.Dispose();
            }
            return result;
        }
        public void DeleteScannedFiles()
        {
            Thread.Sleep(600);
            try
            {
                for (int i = 0; i < filenames.Length - 1; i++)
                {
                    // Trim drops spaces that may follow the commas in the form's text.
                    string fileName = filenames[i].Trim();
                    if (File.Exists(fileName))
                    {
                        // Collecting and finalizing first releases file handles held by undisposed
                        // objects, which could otherwise make the delete fail.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        File.Delete(fileName);
                    }
                }



            }
            catch
            {
            }

        }

        private string[] filenames = null;
    }
}
