using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Xml;

namespace 生成二维码
{
    /// <summary>
    /// The three settings files: the exe's appSettings, the key=value text file Role.txt and
    /// CONFIGURATION.XML's manifest/&lt;section&gt;/add key/value entries.
    /// </summary>
    public enum ConfigurationFile
    {
        AppConfig,
        TXT,
        XML
    }

    public static class ConfigManager
    {
        private static string TxtPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "Role.txt"; }
        }

        /// <summary>
        /// Reads a value, or "" when the key is missing. section names the XML file's section.
        /// </summary>
        public static string ReadValueByKey(ConfigurationFile file, string key, string section = "")
        {
            switch (file)
            {
                case ConfigurationFile.AppConfig:
                    KeyValueConfigurationElement setting = OpenAppConfig().AppSettings.Settings[key];
                    return setting == null ? "" : setting.Value;
                case ConfigurationFile.TXT:
                    if (File.Exists(TxtPath))
                    {
                        foreach (string line in File.ReadAllLines(TxtPath, Encoding.UTF8))
                        {
                            int index = line.IndexOf('=');
                            if (index > 0 && line.Substring(0, index).Trim() == key)
                            {
                                return line.Substring(index + 1).Trim();
                            }
                        }
                    }
                    return "";
                default:
                    XmlDocument document = LoadXml(Pivots.ConfigurationManager.ConfigurationFilePath);
                    XmlElement add = (XmlElement)document.SelectSingleNode("manifest/" + section + "/add[@key='" + key + "']");
                    return add == null ? "" : add.GetAttribute("value");
            }
        }

        /// <summary>
        /// Sets a value of appSettings or of the XML file, adding the key (and the XML file's
        /// section) when it is missing.
        /// </summary>
        public static void UpdateOrCreateAppSetting(ConfigurationFile file, string key, string value, string section = "")
        {
            switch (file)
            {
                case ConfigurationFile.AppConfig:
                    Configuration configuration = OpenAppConfig();
                    configuration.AppSettings.Settings.Remove(key);
                    configuration.AppSettings.Settings.Add(key, value);
                    configuration.Save(ConfigurationSaveMode.Modified);
                    System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                    break;
                default:
                    string path = Pivots.ConfigurationManager.ConfigurationFilePath;
                    if (!JudgeNode(path, "manifest", section))
                    {
                        Update(path, "manifest", section, "", "");
                    }
                    XmlDocument document = LoadXml(path);
                    XmlNode parent = document.SelectSingleNode("manifest/" + section);
                    XmlElement add = (XmlElement)parent.SelectSingleNode("add[@key='" + key + "']");
                    if (add == null)
                    {
                        add = document.CreateElement("add");
                        add.SetAttribute("key", key);
                        parent.AppendChild(add);
                    }
                    add.SetAttribute("value", value);
                    document.Save(path);
                    break;
            }
        }

        /// <summary>
        /// Whether the XML file has a node at parentPath with a node childPath below it.
        /// </summary>
        public static bool JudgeNode(string path, string parentPath, string childPath)
        {
            XmlNode parent = LoadXml(path).SelectSingleNode(parentPath);
            return parent != null && parent.SelectSingleNode(childPath) != null;
        }

        /// <summary>
        /// Makes sure the XML file has the element nodeName under parentPath, then sets its
        /// attribute (when named) or its text (when given).
        /// </summary>
        public static void Update(string path, string parentPath, string nodeName, string attribute, string value)
        {
            XmlDocument document = LoadXml(path);
            XmlNode parent = document.SelectSingleNode(parentPath);
            XmlElement node = (XmlElement)parent.SelectSingleNode(nodeName);
            if (node == null)
            {
                node = document.CreateElement(nodeName);
                parent.AppendChild(node);
            }
            if (!string.IsNullOrEmpty(attribute))
            {
                node.SetAttribute(attribute, value);
            }
            else if (!string.IsNullOrEmpty(value))
            {
                node.InnerText = value;
            }
            document.Save(path);
        }

        private static Configuration OpenAppConfig()
        {
            // The file that ConfigurationManager.AppSettings reads, so a saved value is read back.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        private static XmlDocument LoadXml(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            return document;
        }
    }
}
