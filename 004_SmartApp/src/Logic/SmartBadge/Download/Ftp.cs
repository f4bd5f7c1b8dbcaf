/*
 * Downloads a zip archive over FTP and returns its entries as a name-to-bytes map sorted by
 * FileNameCompare. DownloadFile returns null on any exception, including a failed request, an
 * unreadable archive or two entries with the same name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace SmartApp.Logic.SmartBadge.Download
{
	public static class Ftp
	{
        private const string ftpUserName = "<FTP_USER_NAME>";
        private const string ftpUserPassword = "<FTP_PASSWORD>";

		public static SortedDictionary<string, byte[]> DownloadFile(string filename)
		{
            try
			{
				// filename is the full FTP URI passed to WebRequest.Create.
				var request = (FtpWebRequest)WebRequest.Create(filename);
				request.Method = WebRequestMethods.Ftp.DownloadFile;

				request.Credentials = new NetworkCredential(ftpUserName, ftpUserPassword);

				FtpWebResponse response = (FtpWebResponse)request.GetResponse();
				var ret = extractZip(response.GetResponseStream());

				response.Close();

				return ret;
			}
			catch (Exception)
			{
				return null;
			}
		}

        private class FileNameCompare : IComparer<string>
        {
            /// <summary>
            /// At the start of a name, \d* matches the leading digits or the empty string, so only
            /// a leading number counts.
            /// </summary>
            readonly Regex regex = new Regex(@"\d*", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            public int Compare(string x, string y)
            {
                // A name without ".sb" sorts after a name with it, whichever side holds it.
                if (x.Contains(".sb") != y.Contains(".sb"))
                {
                    return x.Contains(".sb") ? -1 : 1;
                }
                // Names whose leading digits match, or that have no leading number, are ordered
                // by ordinal comparison of the whole name.
                if (int.TryParse(regex.Match(x).ToString(), out int paddedX) && int.TryParse(regex.Match(y).ToString(), out int paddedY) && paddedX > paddedY)
                {
                    return 1;
                }
                // Example: 2.sb against 10.sb compares 2 < 10 and returns -1, so 2.sb comes first,
                // where ordinal order would put 10.sb first.
                if (int.TryParse(regex.Match(x).ToString(), out int paddedA) && int.TryParse(regex.Match(y).ToString(), out int paddedB) && paddedA < paddedB)
                {
                    return -1;
                }
                // A leading number too large for int also fails TryParse and falls through to
                // here.
                return string.CompareOrdinal(x, y);
            }
        }

        private static SortedDictionary<string, byte[]> extractZip(Stream file)
        {
            SortedDictionary<string, byte[]> ret = new SortedDictionary<string, byte[]>(new FileNameCompare());
            using (var archive = new ZipArchive(file))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    var stream = entry.Open();
					using (var memory = new MemoryStream())
					{
                        stream.CopyTo(memory);
						var bytes = memory.ToArray();
						// Keys are entry file names without their folder path, so same-named files
						// in different folders collide; Add then throws, and the whole download
						// yields null.
						ret.Add(entry.Name, bytes);
					}
                }
            }

            return ret;
        }
    }
}
