/*
 * Maps the Sentencje entity to its table with Fluent NHibernate: an identifier plus author, text
 * and two dates, none of them nullable.
 */
using FluentNHibernate.Mapping;

namespace AsystentBazaDanych.Mappings
{
    public class SentencjeMap : ClassMap<Entities.Sentencje.Sentencje>
    {
        public SentencjeMap()
        {
            Id(x => x.Id);
            // Author and text get an empty-string column default, while the two date columns get
            // none.
            Map(x => x.Autor).Not.Nullable().Default(string.Empty);
            Map(x => x.Tresc).Not.Nullable().Default(string.Empty);
            Map(x => x.DataSentencji).Not.Nullable();
            Map(x => x.DataEdycji).Not.Nullable();
        }
    }
}
