/*
 * Names the screen edges an app bar can dock to, plus None, serialized to XML as digits 0 to 4.
 */
using System.Xml.Serialization;

namespace AsystentKonfiguracjaProgramu.Enums
{
    public enum AppBarEdge
    {
        [XmlEnum("0")]
        Left,
        [XmlEnum("1")]
        Top,
        [XmlEnum("2")]
        Right,
        [XmlEnum("3")]
        Bottom,
        [XmlEnum("4")]
        None
    }
}
