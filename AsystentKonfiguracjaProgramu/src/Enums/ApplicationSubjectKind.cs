/*
 * Subject kinds, with NONE first, serialized to XML as the digits 0 to 2.
 */
using System.Xml.Serialization;

namespace AsystentKonfiguracjaProgramu.Enums
{
    public enum ApplicationSubjectKind
    {
        [XmlEnum("0")]
        NONE,
        [XmlEnum("1")]
        COMPANY,

        [XmlEnum("2")]
        BUDGET
    }
}
