using System.IO;
using System.Xml;

namespace AdToken
{
    /// <summary>
    /// Settings kept in an XML file of the settings folder: one element per setting under the root
    /// element.
    /// </summary>
    public class XmlSettings
    {
        private readonly string _path;
        private readonly string _rootName;

        public XmlSettings(string fileName, string rootName)
        {
            _path = Path.Combine(Functions.GetSettingsFolder(), fileName);
            _rootName = rootName;
        }

        /// <summary>
        /// The text of the setting, or defaultValue when the file or the setting is missing.
        /// </summary>
        public string GetSetting(string name, string defaultValue)
        {
            XmlNode node = Load().DocumentElement[name];
            return node == null ? defaultValue : node.InnerText;
        }

        /// <summary>
        /// Writes the setting, creating the file or the element when missing.
        /// </summary>
        public void PutSetting(string name, string value)
        {
            XmlDocument doc = Load();
            doc.DocumentElement.SetChildNodeValue(name, value);
            doc.Save(_path);
        }

        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(_path))
                doc.Load(_path);
            else
                doc.AppendChild(doc.CreateElement(_rootName));
            return doc;
        }
    }
}
