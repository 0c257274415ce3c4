using FluentNHibernate.Mapping;
using AsystentBazaDanych.Entities.PoGodzinach;

namespace AsystentBazaDanych.Mappings.PoGodzinach
{
    /// <summary>
    /// Odwzorowanie kanału RSS.
    /// </summary>
    public class RSS_KanalyMap : ClassMap<RSS_Kanaly>
    {
        public RSS_KanalyMap()
        {
            Id(x => x.Id);
            Map(x => x.RK_Id).Index("RSS_Kanaly_RK_Id_IDX");
            Map(x => x.RK_Nazwa);
            Map(x => x.RK_IloscZnakowZajawka);
            Map(x => x.RK_Url);
            Map(x => x.RK_DataModyfikacji);
            // As for recipe types: loaded with the channel, key written by the recipe.
            HasMany(x => x.RSS_Pozycje)
                .Not.LazyLoad()
                .Inverse()
                .CollectionType<NHibernate.Collection.Observable.ObservableSetType<RSS_Pozycje>>()
                .KeyColumn("RSS_Kanaly_id");
        }
    }
}
