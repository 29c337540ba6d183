/*
 * Stores key/value settings as SettingsEntry objects in a dictionary keyed by Key, and reads and
 * writes them as an XML list in a fixed namespace. LoadFromFile replaces Data with the file's
 * entries, or with an empty dictionary when the file does not exist. SaveToFile writes the current
 * values back. The indexer, Add and Remove change Data in memory only, so edits are kept only once
 * SaveToFile is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Dradario.Isupos.LabelPrint
{
    public class SettingsEntry
    {

        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class SettingsFile : IEnumerable<SettingsEntry>
    {
        public Dictionary<string, SettingsEntry> Data { get; set; }
        // Kan ändras, men då kommer inte gammal data läsas in - andra namnrymder behandlas inte.
        public string Namespace = "http://www.labelsettings.example/ISUPOS/3/LabelPrintSettingsFile";
       

        public SettingsFile()
        {
            NewFile();
        }

        public SettingsFile(string filename)
        {
            LoadFromFile(filename);
        }


        public void NewFile()
        {
            Data = new Dictionary<string, SettingsEntry>();
        }
        /// <summary>
        /// Like the indexer getter, this throws KeyNotFoundException for an absent key; callers can
        /// check ContainsKey first.
        /// </summary>
        public string GetValue(string key)
        {
            return Data[key].Value;
        }
        public void Add(SettingsEntry entry)
        {
            // A key that already exists is ignored and keeps its first value; only the indexer
            // setter overwrites.
            if (!Data.ContainsKey(entry.Key))
                Data.Add(entry.Key, entry);
        }
        public void Remove(string key)
        {
            if (Data.ContainsKey(key))
                Data.Remove(key);
        }
        public bool ContainsKey(string key)
        {
            return Data.ContainsKey(key);
        }

        public string this[string key]
        {
            get
            {
                return Data[key].Value;
            }
            set
            {
                // An existing entry is changed in place, so an entry object already obtained by
                // enumerating sees the new value.
                if (Data.ContainsKey(key))
                {
                    Data[key].Value = value;
                }
                else
                {
                    Data.Add(key, new SettingsEntry() { Key = key, Value = value });
                }
            }
        }
        public void LoadFromFile(string filename)
        {
            if (!System.IO.File.Exists(filename))
            {
                // A missing file gives empty settings instead of an error, so the first run starts
                // blank.
                Data = new Dictionary<string, SettingsEntry>();
                return;
            }
            var xser = new XmlSerializer(typeof(List<SettingsEntry>), Namespace);
            // Each of these handlers throws, so any attribute, element or node that does not match
            // the expected list makes deserialization fail, and the catch below reports it.
            xser.UnknownAttribute += new XmlAttributeEventHandler(xser_UnknownAttribute);
            xser.UnknownElement += new XmlElementEventHandler(xser_UnknownElement);
            xser.UnknownNode += new XmlNodeEventHandler(xser_UnknownNode);
            xser.UnreferencedObject += new UnreferencedObjectEventHandler(xser_UnreferencedObject);
            // The stream is opened for reading only, before the try, so a missing-permission or
            // locked-file error escapes unwrapped; once inside, the finally always closes it.
            var fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            
            try
            {
                // DTDs are refused and no resolver is set, so the reader never fetches external
                // entities.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var reader = XmlReader.Create(fs, readerSettings))
                {
                    var entries = (List<SettingsEntry>)xser.Deserialize(reader);
                    // ToDictionary throws on two entries with the same Key or on a null Key. In
                    // that case Data is not assigned and keeps whatever it held before.
                    Data = new Dictionary<string, SettingsEntry>(entries.ToDictionary(i => i.Key));
                }
            }
            catch
            {
                // Every failure inside the try, whether bad XML, an unknown node or a duplicate
                // key, reaches the caller as this one exception and message.
                throw new Exception("Kunde inte öppna filen.");
            }
            finally
            {
                fs.Close();
            }

        }

        void xser_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
            throw new InvalidOperationException();
        }

        void xser_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            throw new InvalidOperationException();
        }

        void xser_UnknownElement(object sender, XmlElementEventArgs e)
        {
            throw new InvalidOperationException();
        }

        void xser_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            throw new InvalidOperationException();
        }

        public void SaveToFile(string filename)
        {
            var xser = new XmlSerializer(typeof(List<SettingsEntry>), Namespace);
            // The file is created or overwritten, and the finally closes it even when Serialize
            // throws.
            var writer = new System.IO.StreamWriter(filename);
            try
            {
                xser.Serialize(writer, Data.Values.ToList());
            }
            finally
            {
                writer.Close();
            }
        }

        public IEnumerator<SettingsEntry> GetEnumerator()
        {
            // Enumerating a copied list lets callers change Data during a foreach without
            // invalidating the enumerator.
            return Data.Values.ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Data.Values.ToList().GetEnumerator();
        }
    }

    public enum EntryTypeEnum
    {
        Unbound,
        Central,
        ReceiptRegister
    }
}
