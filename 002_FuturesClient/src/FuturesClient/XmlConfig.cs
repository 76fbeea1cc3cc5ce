using System;
using System.IO;
using System.Xml;

namespace FuturesClient
{
    /// <summary>The settings file Setup.xml beside the program: one element per key under &lt;Setup&gt;.</summary>
    public static class XmlConfig
    {
        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setup.xml");

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(FileName))
                doc.Load(FileName);
            else
                doc.AppendChild(doc.CreateElement("Setup"));
            return doc;
        }

        /// <summary>The value of a key, "" when the key is missing.</summary>
        public static string Get(string key)
        {
            XmlNode n = Load().DocumentElement.SelectSingleNode(key);
            return n == null ? "" : n.InnerText;
        }

        public static void Set(string key, string value)
        {
            XmlDocument doc = Load();
            XmlNode n = doc.DocumentElement.SelectSingleNode(key);
            if (n == null)
                n = doc.DocumentElement.AppendChild(doc.CreateElement(key));
            n.InnerText = value;
            doc.Save(FileName);
        }
    }
}
