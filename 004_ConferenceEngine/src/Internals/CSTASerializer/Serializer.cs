/*
 * Converts CSTA command objects to and from XML text. For incoming XML from a stream, a string or
 * an XmlElement, the root element's local name is looked up through CSTACommand to pick a concrete
 * command type, and an XmlSerializer for that type then reads the payload. The stream overload
 * parses the same stream twice, so it relies on GetRootElement rewinding it to position 0 between
 * the passes. Failures are logged with the original exception and rethrown as CstaException
 * carrying only an errorCode: absent root, unknown command, or a serialize or deserialize error.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ConferenceEngine.Internals.MECommon;
using CSTALib;

namespace ConferenceEngine.Internals.CSTASerializer
{
    internal class Serializer
    {
        /// <summary>
        /// Build the Objective from the XML string representation.
        /// </summary>
        /// <param name="stream">A stream containing XML string representation of the Objective</param>
        /// <returns>Objective corresponding to XML string representation</returns>
        public static CSTACommand GetCSTACommand(Stream stream)
        {
            // The root name comes from loading the whole stream into an XmlDocument, and a parse
            // failure there yields null, so malformed XML is reported as CSTACommandAbsent rather
            // than XMLDeserializeError.
            var rootElementName = GetRootElementName(stream);
            if (string.IsNullOrEmpty(rootElementName))
            {
                throw new CstaException(errorCode.CSTACommandAbsent);
            }
            // The lookup uses only the local name, so the element's namespace plays no part in
            // choosing the type.
            var type = CSTACommand.GetObjectiveTypeByElementName(rootElementName);
            if (type == null)
            {
                throw new CstaException(errorCode.UnknownCSTACommand);
            }
            try
            {
                // Any failure from building the serializer or reading the payload ends here;
                // callers get just the error code, and the details go to the log.
                var deserializer = new XmlSerializer(type);
                var command = (CSTACommand)deserializer.Deserialize(stream);
                return command;
            }
            catch (System.Exception e)
            {
                Logger.Error("ConferenceEngine.Internals.CSTASerializer.GetCSTACommand(Stream stream)", e);
                throw new CstaException(errorCode.XMLDeserializeError);
            }
        }

        public static CSTACommand GetCSTACommand(string xmlString)
        {
            // The text is encoded as UTF-8 into a MemoryStream, which is seekable as the stream
            // overload needs for its rewind.
            var stream = new System.IO.MemoryStream(StringToUTF8ByteArray(xmlString));
            return GetCSTACommand(stream);
        }

        /// <summary>
        /// Build the Objective from the XmlElement.
        /// </summary>
        /// <param name="xmlElement">The XmlElement to build the Objective from.</param>
        /// <returns>Objective built from xmlElement</returns>
        public static CSTACommand GetCSTACommand(XmlElement xmlElement)
        {
            // Importing the element into a fresh document lets it be saved as a standalone XML
            // document, whatever document it came from.
            var xmlDocument = new XmlDocument();
            xmlDocument.AppendChild(xmlDocument.ImportNode(xmlElement, true));
            var stream = new System.IO.MemoryStream();
            xmlDocument.Save(stream);
            // The type comes straight from the element's local name, so no separate root-name pass
            // over the stream is needed here.
            var type = CSTACommand.GetObjectiveTypeByElementName(xmlElement.LocalName);
            if (type == null)
            {
                throw new CstaException(errorCode.UnknownCSTACommand);
            }
            try
            {
                var deserializer = new XmlSerializer(type);
                // Save leaves the stream positioned at its end, so it is rewound before the
                // serializer reads it.
                stream.Seek(0, SeekOrigin.Begin);
                var command = (CSTACommand)deserializer.Deserialize(stream);
                return command;
            }
            catch (System.Exception e)
            {
                Logger.Error("ConferenceEngine.Internals.CSTASerializer.GetCSTACommand(XmlElement xmlElement)", e);
                throw new CstaException(errorCode.XMLDeserializeError);
            }
        }

        /// <summary>
        /// Builds the XML string representation of the command.
        /// </summary>
        /// <param name="command">The CSTACommand to serialize</param>
        /// <returns>XML string representation of command</returns>
        public static string GetXmlString(CSTACommand command)
        {
            try
            {
                var stream = new System.IO.MemoryStream();
                var serializer = new XmlSerializer(command.GetType());
                // A null encoding makes the writer emit UTF-8, which UTF8ByteArrayToString then
                // decodes.
                var writer = new XmlTextWriter(stream, null);
                serializer.Serialize(writer, command);
                // BaseStream is the same MemoryStream, and ToArray copies its whole content
                // regardless of the current position.
                stream = (System.IO.MemoryStream)writer.BaseStream;
                var result = UTF8ByteArrayToString(stream.ToArray());
                return result;
            }
            catch (System.Exception e)
            {
                Logger.Error("ConferenceEngine.Internals.CSTASerializer.GetXmlString(CSTACommand command)", e);
                throw new CstaException(errorCode.XMLSerializeError);
            }
        }

        private static XmlElement GetRootElement(Stream stream)
        {
            try
            {
                var document = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the input are not
                // fetched during the load.
                document.XmlResolver = null;
                document.Load(stream);
                // Rewinding lets the caller's XmlSerializer read from the start; a stream that
                // cannot seek throws here and falls into the catch, which returns null.
                stream.Position = 0;
                return document.DocumentElement;
            }
            catch (System.Exception e)
            {
                Logger.Error("ConferenceEngine.Internals.CSTASerializer.GetRootElement()", e);
                return null;
            }
        }

        private static string GetRootElementName(Stream stream)
        {
            var element = GetRootElement(stream);
            if (element == null)
            {
                return null;
            }
            var rootElementName = element.LocalName;
            return rootElementName;
        }
        private static string UTF8ByteArrayToString(byte[] characters)
        {
            var encoding = new UTF8Encoding();
            var constructedString = encoding.GetString(characters);
            return constructedString;
        }

        private static byte[] StringToUTF8ByteArray(string pXmlString)
        {
            var encoding = new UTF8Encoding();
            var byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

    }
}
