/*
 * XML serialization writes each member as the digit matching its explicit numeric value.
 */
using System;
using System.Xml.Serialization;

namespace AsystentBazaDanych.Enums
{
    [Serializable]
    public enum TypySwiat
    {
        [XmlEnum("0")]
        NONE = 0, 
        [XmlEnum("1")]
        KOSCIELNE = 1, 
        [XmlEnum("2")]
        ZWYLKE = 2
    }
}
