/*
 * A serializable pair of an integer module number and a boolean value.
 */
using System;

namespace AsystentKonfiguracjaProgramu.Klasy {

    [Serializable]
    public class ModulPineska {

        private int modul;
	
	    private bool wartosc;

        public int Modul {

		    get {
			    return this.modul;
            }

			set {
				this.modul = value;
            }

        }
	
	    public bool Wartosc {

		    get {
			    return this.wartosc;
            }

			set {
                this.wartosc = value;
			}

        }

		public ModulPineska(int modul, bool wartosc) {
			this.Modul = modul;
			this.Wartosc = wartosc;
		}
		
		/// <summary>
		/// The parameterless constructor and settable properties let serializers that need them
		/// create and fill instances.
		/// </summary>
		public ModulPineska() {
		}

    }

}
