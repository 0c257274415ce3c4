/*
 * Downloads a document into a newly named .pdf file in the temp folder, but only after a
 * connection check against a separate test address succeeds. The constructor makes sure the temp
 * folder exists. The async method reports its outcome through a DownloadStatus instead of
 * throwing: on success it carries the saved file path, and otherwise it carries an error message.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Nordazo.InternetConnection.Entities;
using Nordazo.InternetConnection.Interfaces;
using Nordazo.InternetConnection.Texts;
using TempStorage;

namespace Nordazo.InternetConnection
{
    public class FileDownloader : IFileDownloader
    {
        /// <summary>
        /// Creating the folder here means the download method can write into it without checking
        /// for it first.
        /// </summary>
        public FileDownloader()
        {
            if (!Directory.Exists(TempPathProvider.GetTempFilePath()))
            {
                Directory.CreateDirectory(TempPathProvider.GetTempFilePath());
                //nie rzucaj wyjątków, stwórz jeśli nie ma
            }
        }
        public async Task<IDownloadStatus> DownloadDocumentAsync(string documentAddress, string documentTestAddress)
        {
            DownloadStatus downloadStatus = null;
            try
            {
                downloadStatus = new DownloadStatus(false);

                // The test address is checked first, and nothing is fetched unless it answers. On
                // failure, the checker's own message is appended to the general error text.
                var connectionStatus = await ConnectionChecker.Instance.CheckConnectionAsync(documentTestAddress);
                if (connectionStatus.Success)
                {
                    WebClient webClient = null;
                    try
                    {
                        webClient = new WebClient();
                        var documentAddressUri = new Uri(documentAddress, UriKind.RelativeOrAbsolute);
                        // A new GUID for each call keeps concurrent downloads from writing to the
                        // same file.
                        string filePath = Path.Combine(TempPathProvider.GetTempFilePath(), Guid.NewGuid().ToString() + ".pdf");
                        await webClient.DownloadFileTaskAsync(documentAddressUri, filePath);
                        // A zero-byte download counts as a failure, and FilePath stays unset in
                        // that case.
                        if (File.ReadAllBytes(filePath).Length == 0)
                        {
                            downloadStatus.Success = false;
                            downloadStatus.Message = InternetConnectionTexts.ErrorDownloadingFileEmptyFile;
                        }
                        else
                        {
                            downloadStatus.Success = true;
                            downloadStatus.Message = string.Empty;
                            downloadStatus.FilePath = filePath;
                        }
                        filePath = null;
                    }
                    finally
                    {
                        if (webClient != null)
                            webClient.Dispose();
                    }
                }
                else
                {
                    downloadStatus.Success = false;
                    downloadStatus.Message = InternetConnectionTexts.ErrorDownloadingFileGeneral + Environment.NewLine + connectionStatus.Message;
                }
            }
            catch (Exception exception)
            {
                downloadStatus.Success = false;
                downloadStatus.Message = InternetConnectionTexts.ErrorDownloadingFileGeneral + Environment.NewLine + exception.Message;
            }
            return downloadStatus;
        }
    }
}
