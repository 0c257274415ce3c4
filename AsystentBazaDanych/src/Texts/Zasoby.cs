namespace AsystentBazaDanych.Texts
{
    using System.Resources;

    public abstract partial class Event
    {
        /// <summary>
        /// Teksty z Texts/Event.resx.
        /// </summary>
        internal static readonly ResourceManager ResourceManager = new ResourceManager("AsystentBazaDanych.Texts.Event", typeof(Event).Assembly);
    }

    public abstract partial class Imiona
    {
        /// <summary>
        /// Teksty z Texts/Imiona.resx.
        /// </summary>
        internal static readonly ResourceManager ResourceManager = new ResourceManager("AsystentBazaDanych.Texts.Imiona", typeof(Imiona).Assembly);
    }
}
