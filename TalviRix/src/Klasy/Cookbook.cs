/*
 * Pairs one Article with a creation timestamp through plain get/set properties, with no logic of
 * its own.
 */
namespace TalviRix.Klasy
{
    using System;
    using System.Runtime.CompilerServices;

    using TalviRix.Klasy;

    using System.Web.Script.Serialization;

    public class Cookbook
    {
        /// <summary>
        /// The Article is held by reference, so the same object can be shared with other holders
        /// and changes show through all of them.
        /// </summary>
        private Article article;
        /// <summary>
        /// Until it is set, this reads as DateTime.MinValue.
        /// </summary>
        private DateTime createDate;

        public Article Article
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return article;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                article = value;
            }
        }

        public DateTime CreateDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return createDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                createDate = value;
            }
        }
    }
}
