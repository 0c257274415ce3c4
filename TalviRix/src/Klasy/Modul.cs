/*
 * Plain data classes for a module list read with XmlSerializer: a Moduly root holds an interval
 * and its Modul entries, and each Modul carries an id, name, data string and a list of Opcja
 * name/data pairs. The types hold no logic, so values are whatever the serializer or caller sets.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TalviRix.Klasy
{
    public class Moduly
    {
        private int interwal;
        /// <summary>
        /// Because of the XmlElement attribute on ListaModulow, entries are serialized as repeated
        /// Modul elements directly under the root, with no wrapping list element.
        /// </summary>
        private List<Modul> listaModulow;

        /// <summary>
        /// Interwał dotyczący modułów
        /// </summary>
        public int Interval
        {
            get { return interwal; }
            set { interwal = value; }
        }

        /// <summary>
        /// Lista oferowanch modułów
        /// </summary>
        [XmlElement("Modul")]
        public List<Modul> ListaModulow
        {
            get { return listaModulow; }
            set { listaModulow = value; }
        }

        
    }

    public class Opcja
    {
        private string nazwa;
        private string data;

        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        public string Data
        {
            get { return data; }
            set { data = value; }
        }
    }

    public class Modul
    {
        private int id;
        private string data;
        private string nazwa;
        /// <summary>
        /// Stays null until assigned, since the class itself creates no list.
        /// </summary>
        private List<Opcja> opcje;

        /// <summary>
        /// Id w bazie danych modułów
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Data modułu do porównania danych.
        /// </summary>
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Nazwa modułu
        /// </summary>
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }
        /// <summary>
        /// Lista opcji
        /// </summary>
        public List<Opcja> Opcje
        {
            get { return opcje; }
            set { opcje = value; }
        }


    }
}
