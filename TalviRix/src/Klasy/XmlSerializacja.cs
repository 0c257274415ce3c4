/*
 * Reads a Moduly object from an XML file under Ustawienia.KatalogRoaming, returning null when the
 * file is absent or cannot be deserialized. A failed read is retried once with a newly opened
 * reader.
 */
using TalviRix.Klasy;
using System.IO;
using System.Xml.Serialization;
using ASYSTENTUstawienia;

namespace Klasy
{
    public abstract class XmlSerializacja  {

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TalviRix.Klasy.Moduly Serializacja(string plik)
        
	    {
		    string sciezka;
		    XmlSerializer mySerializer;
		    TextReader myFileStream = null;
		    TalviRix.Klasy.Moduly moduly = null;
		    sciezka = System.IO.Path.Combine(Ustawienia.KatalogRoaming, plik);
		    if (System.IO.File.Exists(sciezka)) {
			    mySerializer = new XmlSerializer(typeof(TalviRix.Klasy.Moduly));
			    try {
				    myFileStream = new StreamReader(sciezka);
				    moduly = (TalviRix.Klasy.Moduly)mySerializer.Deserialize(myFileStream);
			    } catch {
				    // The retry closes the first reader and opens a new one, so deserialization
				    // starts again at the beginning of the file; a second failure yields null.
				    try {
					    myFileStream.Close();
					    myFileStream = new StreamReader(sciezka);
					    moduly = (TalviRix.Klasy.Moduly)mySerializer.Deserialize(myFileStream);
				    } catch {
					    if (myFileStream != null) myFileStream.Close();
					    return null;
				    }
			    }
			    myFileStream.Close();
		    }
		    return moduly;
	    }
}





    }
