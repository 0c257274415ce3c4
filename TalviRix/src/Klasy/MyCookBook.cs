using System;
using System.Collections.Generic;

namespace TalviRix.Klasy
{
    /// <summary>
    /// Client for cookbook entries of the portal.
    /// </summary>
    public class MyCookbook:ApiClient
    {
        /// <summary>
        /// Pobiera wszsystkie książki kucharskie albo tylko do przypisane do danego przepisu. Pierwszy parametr to adres apliakcji, drugi to Id przepisu, a jeżeli go ni e będzie to cała ksiązak kucharska, 3 parametr to Enum sortowania.
        /// </summary>
        public Response<List<Cookbook>> GetCookbook(string urlTest, int recipeId, string sort)
        {
            return this.GetData<List<Cookbook>>(urlTest + "myCookbook?recipeId=" + recipeId.ToString() + "&sort=" + sort);
        }
    }
}
