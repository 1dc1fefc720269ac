/*
 * Uploads a local file to Azure Blob Storage and returns the blob's URL. The storage account is
 * parsed from the OBROVIO_STORAGE environment variable. The file goes into the "obrovio" container
 * under a freshly generated name, so each upload gets its own name.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;
using System;
using System.IO;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Android.Graphics;

namespace OBROVIO.Droid.Helpers
{
    public class FileUpload
    {
        /// <summary>
        /// Uploads a file to the "obrovio" container under a random lowercase GUID name with the
        /// original extension, and returns the blob URL.
        /// </summary>
        public static async Task<string> UploadToBlob(string filePath)
        {
            var cloudStorageAccount = CloudStorageAccount.Parse(System.Environment.GetEnvironmentVariable("OBROVIO_STORAGE"));
            var client = cloudStorageAccount.CreateCloudBlobClient();
            var sasConstraints = new SharedAccessAccountPolicy
            {
                Services = SharedAccessAccountServices.Blob,
                SharedAccessExpiryTime = DateTime.UtcNow.AddHours(8),
                Permissions = SharedAccessAccountPermissions.Write,
                ResourceTypes = SharedAccessAccountResourceTypes.Container
            };

            var container = client.GetContainerReference("obrovio");
            var extension = System.IO.Path.GetExtension(filePath);
            // The extension keeps its leading dot, and lowering happens after the join, so
            // "photo.JPG" ends up as a GUID followed by ".jpg".
            string imageId = Guid.NewGuid() + extension;
            imageId = imageId.ToLower();
            var blob = container.GetBlockBlobReference(imageId);
            // The content type is set to image/jpeg for every upload, whatever the file's
            // extension.
            blob.Properties.ContentType = "image/jpeg";
            // FileMode.Open requires the file to exist already; the using block closes the stream
            // whether the upload finishes or throws.
            using (var fileStream = new FileStream(filePath, FileMode.Open))
            {
                await blob.UploadFromStreamAsync(fileStream);

            }
            return blob.Uri.ToString();
        }

    }
}
