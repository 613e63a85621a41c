/*
 * Loads SystemConfiguration.xml from the application base folder when constructed and reads
 * per-application logging levels from it.
 */
using System;
using System.IO;
using System.Xml;

namespace Node.Core.Biz.Objects
{
    public class SystemConfiguration
    {
        XmlDocument document = new XmlDocument();

        public SystemConfiguration()
        {
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemConfiguration.xml"));
        }

        public int GetLoggingLevel(string application)
        {
            XmlNode level = document.SelectSingleNode("/SystemConfiguration/LoggingLevel[@application='" + application + "']");
            // An application with no matching LoggingLevel element gets level 1, which is fatal
            // only on the logger's scale.
            return level == null ? 1 : int.Parse(level.InnerText);
        }
    }
}
