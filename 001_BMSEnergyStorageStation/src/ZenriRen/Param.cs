/*
 * Holds one numeric parameter's name, range, step and default value, which XmlSerializer writes as
 * attributes of its element instead of child elements.
 */
namespace ZenriRen
{
    using System.Xml.Serialization;

    public class Param
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public double Min { get; set; }
        [XmlAttribute]
        public double Max { get; set; }
        [XmlAttribute]
        public double Interval { get; set; }
        [XmlAttribute("Defaultval")]
        public double Defaultval { get; set; }
    }
}
