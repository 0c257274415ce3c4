using FluentNHibernate.Mapping;
using AsystentBazaDanych.Entities.PoGodzinach;

namespace AsystentBazaDanych.Mappings.PoGodzinach
{
    /// <summary>
    /// Odwzorowanie typu przepisu.
    /// </summary>
    public class RSS_Typy_PrzepisowMap : ClassMap<RSS_Typy_Przepisow>
    {
        public RSS_Typy_PrzepisowMap()
        {
            Id(x => x.Id);
            Map(x => x.RTP_Id).Index("RSS_Typy_Przepisow_RTP_Id_IDX");
            Map(x => x.RTP_Nazwa);
            Map(x => x.RTP_Nazwa_LPoj);
            Map(x => x.RTP_DataModyfikacji);
            // Not lazy, so a type read in a closed session still takes new recipes; the recipe's
            // own reference writes the key.
            HasMany(x => x.RSS_Pozycje)
                .Not.LazyLoad()
                .Inverse()
                .CollectionType<NHibernate.Collection.Observable.ObservableSetType<RSS_Pozycje>>()
                .KeyColumn("RSS_Typy_Przepisow_id");
        }
    }
}
