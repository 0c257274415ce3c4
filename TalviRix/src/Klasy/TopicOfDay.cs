/*
 * Holds the fields of one decoded post, and DeletePatterns cleans the excerpt in place for
 * display. It strips the ellipsis marker, opening p tags and div tags, then HTML-decodes both
 * excerpt and content, and finally removes closing p tags. The properties must be populated first,
 * and a null Excerpt throws on the first Replace.
 */
using TalviRix.Rejestr;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Net.Http;


namespace TalviRix.Klasy
{
    /// <summary>
    /// Klasa służąca do dekodowania wpisu
    /// </summary>
    public class TopicOfDay
    {
        
        public int Id { get; set; }
        public string Title { get; set; }
        public string Excerpt { get; set; }
        public Uri Link { get; set; }
        public string Image { get; set; }
        public string SourceName { get; set; }
        public Uri SourceUrl { get; set; }
        public string Content { get; set; }
        public string CulinaryType { get; set; }

        public void DeletePatterns()
        {
            Excerpt = Excerpt.Replace("[&hellip;]", "");


            
            Excerpt = Excerpt.Replace("<p>", "");
            int index = Excerpt.IndexOf("<div");

            while (index >= 0)
            {

                int close = Excerpt.IndexOf('>', index);
                // A found '>' always lies at least four characters past index, so at least five
                // characters go each pass; "x<div id=a>y" becomes "xy". With no '>', only "<div"
                // is cut, so the loop still ends.
                Excerpt = Excerpt.Remove(index, close >= 0 ? close - index + 1 : 4);

                // The search restarts from the beginning because each removal shifts every later
                // position.
                index = Excerpt.IndexOf("<div");

            } 



            Excerpt = Excerpt.Replace("</div>", "");



            // Decoding runs after the tag removal, so an encoded "&lt;p&gt;" in the text becomes a
            // literal "<p>" that the earlier passes no longer see.
            Excerpt = System.Web.HttpUtility.HtmlDecode(Excerpt);
            // Content is only decoded; its tags are left in place.
            Content = System.Web.HttpUtility.HtmlDecode(Content);
            
                
               
            //Usunięcie pozostałości 
           


            int endindex = Excerpt.IndexOf("</p>");



            while (endindex >= 0)
            {

                // Four is the length of "</p>", so each pass removes exactly one closing tag.
                Excerpt = Excerpt.Remove(endindex, 4);

                endindex = Excerpt.IndexOf("</p>");

            } 
               
        }



    }
}
