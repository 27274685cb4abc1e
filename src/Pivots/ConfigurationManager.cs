/*
 * Holds one process-wide ConfigurationManager whose ConfigDocument stays null until LoadConfig
 * parses CONFIGURATION.XML from the application's base directory.
 */
using System;
using System.Xml;

namespace Pivots
{
    /// <summary>
    /// CONFIGURATION.XML beside the exe, loaded into one shared XmlDocument.
    /// </summary>
    public class ConfigurationManager
    {
        private static readonly ConfigurationManager instance = new ConfigurationManager();

        public static ConfigurationManager Instance
        {
            get { return instance; }
        }

        public static string ConfigurationFilePath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "CONFIGURATION.XML"; }
        }

        public XmlDocument ConfigDocument { get; private set; }

        public void LoadConfig()
        {
            // Loading into a local first means a missing file or malformed XML throws before the
            // assignment, so any earlier ConfigDocument stays in place.
            XmlDocument document = new XmlDocument();
            document.Load(ConfigurationFilePath);
            ConfigDocument = document;
        }
    }
}
