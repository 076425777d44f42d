/*
 * Holds one parameter's name, range, step interval and default as XML attributes; the default is
 * serialized under the attribute name "default".
 */
namespace BMSEnergyStorageStation
{
    public class Param
     {
        [System.Xml.Serialization.XmlAttribute]
        public string name { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double min { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double max { get; set; }
        [System.Xml.Serialization.XmlAttribute]
        public double interval { get; set; }
        [System.Xml.Serialization.XmlAttribute("default")]
        public double defaultval { get; set; }
     }



}
