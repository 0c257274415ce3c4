/*
 * Event categories, each written to XML as its digit string rather than its name.
 */
using System;
using System.Xml.Serialization;

namespace AsystentBazaDanych.Enums
{
    [Serializable]
    public enum EventKind
    {
        [XmlEnum("0")]
        NONE, 
        [XmlEnum("1")]
        USER, 
        [XmlEnum("2")]
        EXTERNAL_GENERAL,
        [XmlEnum("3")]
        EXTERNAL_BUDGET
    }
}
