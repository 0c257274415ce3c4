/*
 * One signal as returned by the daily signals endpoint, with an IsVisible display flag that
 * ListSignals sets for each date group.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web;

namespace TalviRix.Klasy
{
    public class Signals
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public Source Source { get; set; }
        public Uri Link { get; set; }
        public string VisibleDateFrom { get; set; }
        public string FormattedDate { get; set; }
        public Visibility IsVisible { get; set; }
        //option usuwanie wzorców
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeletePatterns()
        {
        // Replaces HTML entities in Title with their characters, so "&amp;" becomes "&". A null
        // Title stays null.
        Title=HttpUtility.HtmlDecode(Title);
        }
    }
}
