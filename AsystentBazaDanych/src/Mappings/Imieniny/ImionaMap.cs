/*
 * Maps the Imiona entity: a required, indexed name, a user flag, and its eagerly loaded set of
 * Imieniny rows.
 */
namespace AsystentBazaDanych.Mappings.Imieniny
{
    using FluentNHibernate;
    using FluentNHibernate.Mapping;

    public class ImionaMap : ClassMap<AsystentBazaDanych.Entities.Imieniny.Imiona>
    {
        public ImionaMap()
        {
            Id(m => m.Id);
            Map( m => m.DodanePrzezUzytkownika);
            Map(m => m.Imie)
                .Not.Nullable()
                .Default(string.Empty)
                .Index("PK_IMIONA");
            // Inverse leaves the foreign key to the Imieniny side's Imie reference, so the key
            // column below must match that reference's column; Cascade.All saves and deletes the
            // dates with their name.
            HasMany( m => m.Imieniny)
                .Not.LazyLoad()
                .Inverse()
                .CollectionType<NHibernate.Collection.Observable.ObservableSetType<AsystentBazaDanych.Entities.Imieniny.Imieniny>>()
                .Cascade.All()
                .KeyColumn(ClassExtensionProject.MembersOf<AsystentBazaDanych.Entities.Imieniny.Imieniny>.GetName( a => a.Imie) + "_id");
        }
    }
}
