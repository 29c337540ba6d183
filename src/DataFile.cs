/*
 * Keeps label records in memory keyed by article number, and reads and writes them as an XML list
 * of DataEntry in a fixed namespace. Changes made through Add, the indexer and LoadFromFile are
 * announced through two events so listeners can refresh, while Remove raises none. NewFile,
 * LoadFromFile and SaveToFile(string) set FileName, FullName, IsSaved and NeverSaved. Enumeration
 * walks a copy of the values in key order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace Dradario.Isupos.LabelPrint
{
    public class DataFile : IEnumerable<DataEntry>, IEnumerable
    {
        
        public delegate void DataEntryAddHandler(DataEntry entry);
        public delegate void DataEntryUpdatedHandler(DataEntry entry);

        public event DataEntryAddHandler DataEntryAdd;
        public event DataEntryUpdatedHandler DataEntryUpdated;

        /// <summary>
        /// Sorted with the default string comparer, so saving and enumeration both list entries in
        /// article-number order.
        /// </summary>
        protected SortedDictionary<string, DataEntry> data { get; set; }

        public string FileName { get; set; }
        public string FullName { get; set; }

        public bool IsSaved { get; set; }

        public bool NeverSaved { get; set; }

        public String Namespace = "http://www.dradario.se/ISUPOS/3/LabelPrintFile";

        public DataFile()
        {
            this.NewFile();
        }

        public DataFile(string filename)
        {
            this.LoadFromFile(filename);
        }

        public void NewFile() {
            data = new SortedDictionary<string, DataEntry>();
            // FullName is left unset here, so the parameterless SaveToFile should not be called
            // until a load or a named save has set it.
            FileName = "Namnlös";
            NeverSaved = true;
            IsSaved = false;
        }

        public DataEntry GetValue(string key)
        {
            return data[key];
        }

        public void Add(DataEntry entry) {
            // A duplicate article number is ignored and raises no event, and a null article number
            // makes the dictionary throw.
            if (!data.ContainsKey(entry.ArticleNumber)) {
                data.Add(entry.ArticleNumber, entry);
                if (DataEntryAdd != null) DataEntryAdd(entry);
            }
        }

        public void Remove(string key) {
            // Removal raises no event, and a missing key is ignored.
            if (data.ContainsKey(key)) data.Remove(key);
        }

        public bool HasKey(string key)
        {
            return data.ContainsKey(key);
        }

        public DataEntry this[string key]
        {
            get
            {
                return data[key];
            }
            // Stores under the given key even if it differs from value.ArticleNumber; replacing
            // raises DataEntryUpdated and inserting raises DataEntryAdd.
            set {
                if (data.ContainsKey(key)) {
                    data[key] = value;
                    if (DataEntryUpdated != null) DataEntryUpdated(data[key]);
                }
                else {
                    data.Add(key, value);
                    if (DataEntryAdd != null) DataEntryAdd(value);
                }
            }
        }

        public void LoadFromFile(string filename) {
            XmlSerializer xser = new XmlSerializer(typeof(List<DataEntry>), Namespace);
            // The handlers attached here have empty bodies, so unknown attributes, elements and
            // nodes in the file get no extra handling.
            xser.UnknownAttribute += new XmlAttributeEventHandler(xser_UnknownAttribute);
            xser.UnknownElement += new XmlElementEventHandler(xser_UnknownElement);
            xser.UnknownNode += new XmlNodeEventHandler(xser_UnknownNode);
            xser.UnreferencedObject += new UnreferencedObjectEventHandler(xser_UnreferencedObject);

            FileStream reader = new FileStream(filename, FileMode.Open, FileAccess.Read);
            try
            {
                List<DataEntry> objs = (List<DataEntry>)xser.Deserialize(reader);
                // ToDictionary throws if two entries share an article number or one has none; the
                // old data then stays in place and the error is rewrapped below.
                data = new SortedDictionary<string, DataEntry>(objs.ToDictionary(i => i.ArticleNumber));

                FileInfo fi = new FileInfo(filename);
                FileName = fi.Name;
                FullName = fi.FullName;
                NeverSaved = false;
                IsSaved = true;

                // Loaded entries are announced through DataEntryUpdated, not DataEntryAdd, with
                // one call per entry in key order.
                if (DataEntryUpdated != null) 
                    foreach (DataEntry e in data.Values)
                        DataEntryUpdated(e);

            }
            catch (Exception e) {
                // Only the inner message survives in the new exception's text, and the original
                // exception object is not attached.
                throw new Exception("Kunde inte öppna filen. Orsak:"+e.Message);
            }
            finally
            {
                reader.Close();
            }
        }

        void xser_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
        }

        void xser_UnknownNode(object sender, XmlNodeEventArgs e)
        {
        }

        void xser_UnknownElement(object sender, XmlElementEventArgs e)
        {
        }

        void xser_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
        }

        public void SaveToFile()
        {
            SaveToFile(FullName);
        }

        public void SaveToFile(string filename) {
            XmlSerializer xser = new XmlSerializer(typeof(List<DataEntry>), Namespace);
            // StreamWriter overwrites an existing file; the writer is closed even if Serialize
            // throws.
            TextWriter writer = new StreamWriter(filename);
            try
            {
                xser.Serialize(writer, data.Values.ToList());
            }
            finally
            {
                writer.Close();
            }

            FileInfo fi = new FileInfo(filename);
            FileName = fi.Name;
            FullName = fi.FullName;

            NeverSaved = false;
            IsSaved = true;
        }

        public string GetFileXml() {
            XmlDocument xd = new XmlDocument();

            XmlSerializer xser = new XmlSerializer(typeof(List<DataEntry>), Namespace);
            using (MemoryStream ms = new MemoryStream()) {
                xser.Serialize(ms, data.Values.ToList());
                // The stream must be rewound after serializing, or XmlDocument.Load would start
                // reading at its end.
                ms.Position = 0;
                xd.Load(ms);

                return xd.InnerXml;
            }



        }

        public IEnumerator<DataEntry> GetEnumerator()
        {
            // Enumerating a copied list lets callers change the collection inside a foreach
            // without invalidating the enumerator.
            return data.Values.ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return data.Values.ToList().GetEnumerator();
        }
    }
}
