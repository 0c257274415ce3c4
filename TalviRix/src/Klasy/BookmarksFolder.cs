/*
 * Groups a list of Bookmark objects under a name and an optional numeric id, alongside a
 * separately stored count. Nothing in this class keeps AmountBookamrks in step with
 * Bookmarks.Count, so whatever fills a folder has to set both.
 */
namespace TalviRix.Klasy
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class BookmarksFolder
    {
        /// <summary>
        /// Nullable, so a folder can exist without an id; the default is null.
        /// </summary>
        private Int32? id;
        private String name;
        /// <summary>
        /// The class never creates this list, so it stays null until something assigns it.
        /// </summary>
        private List<Bookmark> bookmarks;
        private Int32 amountBookmarks;

        public Int32? Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                id = value;
            }
        }

        public String Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        public List<Bookmark> Bookmarks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return bookmarks;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                bookmarks = value;
            }
        }

        /// <summary>
        /// A stored value, not a derived one: after three bookmarks are added to the list, this
        /// still reads 0 unless it is set.
        /// </summary>
        public Int32 AmountBookamrks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return amountBookmarks;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                amountBookmarks = value;
            }
        }
    }
}
