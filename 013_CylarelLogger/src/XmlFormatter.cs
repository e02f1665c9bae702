using System.IO;
using System.Resources;
using System.Xml;

namespace Cylarel.Logger
{
    /// <summary>
    /// Writes one XML element a record, so that a log file is a sequence of LogRecord elements:
    /// time and level as attributes, each field of the record as an attribute of its name, and
    /// the message (looked up as for DefaultFormatter) as the element's text.
    /// </summary>
    public class XmlFormatter : DefaultFormatter
    {
        public XmlFormatter(ResourceManager resourceManager) : base(resourceManager) { }

        public override string Format(LogRecord logRecord)
        {
            StringWriter text = new StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings() { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment };

            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                writer.WriteStartElement("LogRecord");
                writer.WriteAttributeString("Time", XmlConvert.ToString(logRecord.Time, XmlDateTimeSerializationMode.Local));
                writer.WriteAttributeString("Level", logRecord.Level.ToString());

                if (logRecord.Fields != null)
                {
                    foreach (string key in logRecord.Fields.AllKeys)
                        writer.WriteAttributeString(XmlConvert.EncodeLocalName(key), logRecord.Fields[key]);
                }

                writer.WriteString(GetMessage(logRecord));
                writer.WriteEndElement();
            }

            return text.ToString();
        }
    }
}
