/*
 * Maps each recipe property onto its own column and links every recipe to its type and channel
 * through two foreign-key columns.
 */
using FluentNHibernate.Mapping;
using AsystentBazaDanych.Entities.PoGodzinach;

namespace AsystentBazaDanych.Mappings.PoGodzinach
{
    /// <summary>
    /// Odwzorowanie przepisu.
    /// </summary>
    public class RSS_PozycjeMap : ClassMap<RSS_Pozycje>
    {
        public RSS_PozycjeMap()
        {
            Id(x => x.Id);
            // The index backs lookups by the service identifier, such as PobierzPozycjeZBazy.
            Map(x => x.RP_Id).Index("RSS_Pozycje_RP_Id_IDX");
            Map(x => x.RP_Pozycja);
            Map(x => x.RP_Autor);
            Map(x => x.RP_Tytul);
            Map(x => x.RP_Opis);
            Map(x => x.RP_Tresc);
            Map(x => x.RP_Link);
            Map(x => x.RP_Guid);
            Map(x => x.RP_Obrazek);
            Map(x => x.RP_ObrazekBase64);
            Map(x => x.RP_DataDodania);
            Map(x => x.RP_DataDodaniaDoKsiazki);
            Map(x => x.RP_DataModyfikacji);
            Map(x => x.RP_DataPublikacji);
            Map(x => x.RP_Glowny);
            Map(x => x.RP_GlownyData);
            Map(x => x.RP_Nowy);
            Map(x => x.RP_Widoczny);
            Map(x => x.RP_WyswietlanyOd);
            Map(x => x.RP_WyswietlanyDo);
            // These are the same key columns named by the inverse collections in the type and
            // channel maps, so only these references write them.
            References(x => x.RSS_Typy_Przepisow).Column("RSS_Typy_Przepisow_id");
            References(x => x.RSS_Kanaly).Column("RSS_Kanaly_id");
        }
    }
}
