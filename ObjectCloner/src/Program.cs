using System;
using System.Linq;

namespace ObjectCloner {
    public static class ObjectCloner {
         /// <summary>
         /// Returns default(T) when the source is null or the mode is NIC. Otherwise it builds a
         /// fresh T and, in WLASCIWOSCI mode, copies each public property that can be both read and
         /// written. Any other mode value gives a fresh instance with nothing copied.
         /// </summary>
         public static T Klonuj<T>(T zrodlo, KlonowaneElementy klonowaneElementy)
         {
             if (object.ReferenceEquals(zrodlo, null) || klonowaneElementy == KlonowaneElementy.NIC)
             {
                 return default(T);
             }
 
             else
             {
                 // T needs a parameterless constructor, or Activator throws.
                 T obiekt = Activator.CreateInstance<T>();
 
                 if (klonowaneElementy == KlonowaneElementy.WLASCIWOSCI)
                 {
                     var wlasciwosci = typeof(T).GetProperties();
                     if (wlasciwosci != null && wlasciwosci.Any())
                     {
                         foreach(var wlasciwosc in wlasciwosci)
                         {
                             if (wlasciwosc != null && wlasciwosc.CanRead && wlasciwosc.CanWrite)
                             {
                                 // This is a shallow copy, so reference-type values end up shared
                                 // between the source and the clone.
                                 wlasciwosc.SetValue(obiekt, wlasciwosc.GetValue(zrodlo, null), null);
                             }
 
                         }
                     }
                 }
 
                 return obiekt;
             }
         }
     }
 
     /// <summary>
     /// Selects what Klonuj copies.
     /// </summary>
     public enum KlonowaneElementy
     {
         NIC = 0,
         WLASCIWOSCI = 1,
     }
}
