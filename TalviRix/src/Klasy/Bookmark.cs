/*
 * A plain data holder for one saved entry: an article name and link, a source name and link, the
 * date it was added, a Number and a WPF Thickness. Every property is a simple get/set over its own
 * field, with no validation or logic. The Thickness type means the class depends on System.Windows
 * from WPF.
 */
namespace TalviRix.Klasy
{
    using System;
    using System.Runtime.CompilerServices;

    using System.Windows;

    public class Bookmark
    {
        private String articleName;
        /// <summary>
        /// Links are stored as Uri rather than String, so callers must supply an address that has
        /// already been parsed.
        /// </summary>
        private Uri articleLink;
        private String sourceName;
        private Uri sourceLink;
        /// <summary>
        /// Until it is set, this reads as DateTime.MinValue.
        /// </summary>
        private DateTime addDate;
        /// <summary>
        /// Until it is set, this reads 0.
        /// </summary>
        private Int32 number;
        /// <summary>
        /// Thickness is a struct, so an unset value has all four sides at 0.
        /// </summary>
        private Thickness borderThickness;

        public String ArticleName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return articleName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                articleName = value;
            }
        }

        public Uri ArticleLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return articleLink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                articleLink = value;
            }
        }

        public String SourceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sourceName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sourceName = value;
            }
        }

        public Uri SourceLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sourceLink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sourceLink = value;
            }
        }

        public DateTime AddDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return addDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                addDate = value;
            }
        }

        public Int32 Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return number;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                number = value;
            }
        }

        /// <summary>
        /// Anything that reads this property by name must use the spelling BorderThicness exactly
        /// as written.
        /// </summary>
        public Thickness BorderThicness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderThickness;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderThickness = value;
            }
        }
    }
}
