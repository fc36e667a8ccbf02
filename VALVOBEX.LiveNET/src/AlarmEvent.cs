/*
 * Models one alarm notification parsed from an XML message whose alarm root holds id and trigged
 * elements. Alarms.NativeHandler uses it to find which cached alarm changed.
 */
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace VALVOBEX.LiveNET
{
    [XmlRoot(ElementName = "alarm")]
    public class AlarmEvent
    {
        private int id_;
        private bool trigged_;

        /// <summary>
        /// A new serializer is built on each call. DTD processing is prohibited and no resolver is
        /// set, so a message carrying a DTD makes Deserialize throw, as does malformed XML. Missing
        /// elements leave Id at 0 and Trigged false.
        /// </summary>
        public static AlarmEvent CreateFromMessage(string message)
        {
            StringReader reader = new StringReader(message);
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            XmlSerializer serializer = new XmlSerializer(typeof(AlarmEvent));
            AlarmEvent result = (AlarmEvent)serializer.Deserialize(XmlReader.Create(reader, settings));
            return result;
        }

        [System.Xml.Serialization.XmlElement(ElementName="id")]
        public int Id
        {
            get
            {
                return id_;
            }
            set
            {
                id_ = value;
            }
        }

        [System.Xml.Serialization.XmlElement(ElementName="trigged")]
        public bool Trigged
        {
            get
            {
                return trigged_;
            }
            set
            {
                trigged_ = value;
            }
        }
    }
}
