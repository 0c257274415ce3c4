/*
 * Checks strings against regular-expression patterns fetched from the resource table by numeric
 * id: a case-insensitive email check and an HTML check that turns any failure into false.
 */
using System.Runtime.CompilerServices;

namespace TalviRix.Narzedziowe
{
    public abstract class FormatValidator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EmailIsValid(string email) //AdresEmail
        {
            // Matches case-insensitively against the pattern stored under id 18948; there is no
            // catch here, so a null email makes Regex.IsMatch throw.
            return System.Text.RegularExpressions.Regex.IsMatch(email, Resources2.ResourceStrings.u62qixKY9I(18948), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CzyZawieraHTML(string tag) //TagHTML
        {
            bool x = false;
            // Any exception, such as null input or a pattern that fails to parse, yields false
            // instead of propagating.
            try
            {
                x = System.Text.RegularExpressions.Regex.IsMatch(tag, (string) GetPattern(19290));
            }
            catch
            {
                x = false;
            }
            return x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPattern(int id)
        {
            return Resources2.ResourceStrings.u62qixKY9I(id);
        }
    }
}
