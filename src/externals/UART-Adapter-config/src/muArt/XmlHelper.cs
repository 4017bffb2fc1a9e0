/*
 * Converts objects to and from UTF-8 XML byte arrays with XmlSerializer. Serialization writes
 * compact XML with no declaration, no indentation and no namespace attributes. Deserialization
 * reads such an array back as type T.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace muArt
{
    internal static class XmlHelper
    {
        internal static byte[] SerializeToXmlByteArray<T>(T obj)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = false;
            settings.Encoding = Encoding.UTF8;
            // T must be a public type that XmlSerializer can handle, or this constructor throws.
            XmlSerializer ser = new XmlSerializer(typeof(T));
            using (MemoryStream cfgStream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(cfgStream, settings))
                {

                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // avoid xmlns
                    ns.Add("", "");
                    ser.Serialize(writer, obj, ns);

                    return cfgStream.ToArray();

                }
            }
        }

        internal static T DeserializeFromXmlByteArray<T>(Byte[] arr)
        {
            var xmlSettings = new XmlReaderSettings();
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream(arr))
            {
                using (XmlReader xmlReader = XmlReader.Create(stream, xmlSettings))
                {
                    // Throws InvalidOperationException if the root element does not match what T
                    // expects.
                    return (T)serializer.Deserialize(xmlReader);
                }
            }
        }
    }
}
