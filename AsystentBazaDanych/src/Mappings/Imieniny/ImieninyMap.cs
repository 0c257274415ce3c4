/*
 * Maps the Imieniny entity for FluentNHibernate: day, month and user flag defaulting to "0", plus
 * a required, eagerly loaded reference to an Imiona row.
 */
namespace AsystentBazaDanych.Mappings.Imieniny
{
    using AsystentBazaDanych.Entities.Imieniny;
    using FluentNHibernate.Automapping;
    using FluentNHibernate.Mapping;

    public class ImieninyMap : ClassMap<AsystentBazaDanych.Entities.Imieniny.Imieniny>
    {
        public ImieninyMap()
        {
            Id(m => m.Id);
            // Dzien, Miesiac and the Imie reference share the index name PK_IMIENINY, so they form
            // one combined index.
            Map(m => m.Dzien )
                .Default("0")
                .Index("PK_IMIENINY");
            Map(m => m.DodanePrzezUzytkownika)
                .Default("0");
            Map(m => m.Miesiac )
                .Default("0")
                .Index("PK_IMIENINY");
            References(m => m.Imie)
                .Not.LazyLoad()
                .Not.Nullable()
                .Index( "PK_IMIENINY");
        }
    }
}
