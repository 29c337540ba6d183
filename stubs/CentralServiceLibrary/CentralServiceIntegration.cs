// Stand-in for the Central service's client library, which can't be had: only the members that
// the program calls. Central's articles are kept in a print list file (*.ISUlp) on this machine,
// named by Url as a path or a file: URI. Username and Password are passed on and not checked.
using System;
using System.Collections.Generic;
using System.Linq;
using Dradario.Isupos.LabelPrint;

namespace Dradario.Lagerkoll.CentralServiceLibrary
{
    public enum ResultStatusEnum
    {
        Ok,
        Failed
    }

    public class PingResult
    {
        public ResultStatusEnum Status { get; set; }
    }

    public class CentralServiceIntegration
    {
        private DataFile articles;

        public string Url { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Reads Central's file; when it can't be read, Ping answers Failed.
        /// </summary>
        public void Connect()
        {
            articles = null;
            try
            {
                string path = Url.StartsWith("file:") ? new Uri(Url).LocalPath : Url;
                articles = new DataFile(path);
            }
            catch
            {
            }
        }

        public PingResult Ping()
        {
            return new PingResult() { Status = articles != null ? ResultStatusEnum.Ok : ResultStatusEnum.Failed };
        }

        /// <summary>
        /// Central's articles as read from its file now, as new entries of type Central.
        /// </summary>
        public List<DataEntry> GetArticles()
        {
            List<DataEntry> entries = new DataFile(articles.FullName).ToList();
            entries.ForEach(entry => entry.EntryType = EntryTypeEnum.Central);
            return entries;
        }

        public void UpdatePrintEntry(DataEntry entry)
        {
            articles[entry.ArticleNumber] = entry;
            articles.SaveToFile();
        }
    }
}
