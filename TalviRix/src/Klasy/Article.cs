/*
 * Holds one article record as plain get/set properties, plus a cleaning step. In the shown code,
 * instances arrive inside ArticlesAfterHours after ApiClient.GetData deserializes the JSON, and
 * DeletePatterns is then called once on each. DeletePatterns strips fixed markup from the excerpt
 * and HTML-decodes both the excerpt and the content. The static helpers take and return Object and
 * cast inside, so passing a non-String throws InvalidCastException.
 */
namespace TalviRix.Klasy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Web;

    public class Article
    {
        private int id;
        private string title;
        private string content;
        private string excerpt;
        /// <summary>
        /// Link and SourceUrl are typed as Uri, while Image is kept as a plain String.
        /// </summary>
        private Uri link;
        private string image;
        private string sourceName;
        private Uri sourceUrl;
        private string culinaryType;

        public Int32 Id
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

        public String Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                title = value;
            }
        }

        public String Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return content;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                content = value;
            }
        }

        public String Excerpt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return excerpt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                excerpt = value;
            }
        }

        public Uri Link
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return link;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                link = value;
            }
        }

        public String Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return image;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                image = value;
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

        public Uri SourceUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return sourceUrl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                sourceUrl = value;
            }
        }

        public String CulinaryType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return culinaryType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                culinaryType = value;
            }
        }

        /// <summary>
        /// Cleans the text as TopicOfDay does: the ellipsis marker and paragraph tags leave the
        /// excerpt, then the entities of excerpt and content are decoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeletePatterns()
        {
            // The null check guards only the replacements, because ReplaceText calls Replace on
            // the excerpt itself and would throw NullReferenceException on null; the decoding
            // below runs whether or not Excerpt is null.
            if (Excerpt != null)
                foreach (String pattern in new[] { "[&hellip;]", "<p>", "</p>" })
                    Excerpt = (String)ReplaceText(Excerpt, pattern, String.Empty);
            // Decoding runs after the removals. Example: "<p>Soup [&hellip;]</p>" loses
            // "[&hellip;]", then "<p>", then "</p>", leaving "Soup ". An encoded tag such as
            // "&lt;p&gt;" only becomes "<p>" here, after the removals, so it stays in the excerpt.
            Excerpt = (String)DecodeHtml(Excerpt);
            // Content gets no tag removal, only entity decoding; for example, "Caf&eacute; &amp;
            // bar" becomes "Café & bar".
            Content = (String)DecodeHtml(Content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object DecodeHtml(Object text)
        {
            return HttpUtility.HtmlDecode((String)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object ConvertIdToText(Int32 id)
        {
            // Looks up the string for the given id in StringTable.Strings.u62qixKY9I and returns
            // it typed as Object.
            return StringTable.Strings.u62qixKY9I(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Object ReplaceText(Object text, Object oldValue, Object newValue)
        {
            // Case-sensitive replacement of every occurrence; the marker must match exactly, so a
            // literal "[…]" is not removed by the "[&hellip;]" pattern.
            return ((String)text).Replace((String)oldValue, (String)newValue);
        }
    }
}
