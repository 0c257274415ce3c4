/*
 * Holds a proxy host and port as a bindable value. Each setter raises PropertyChanged only when it
 * receives a value different from the current one, so bound views refresh without redundant
 * notifications.
 */
using System.ComponentModel;

namespace ConfigurableProxy.Entities
{
    public class ProxyAddress : INotifyPropertyChanged
    {
        #region Private attributes

        private string _address;
        private int _port;
        #endregion

        #region Properties

        public string Address
        {
            get { return _address; }
            set { 
                // string.Compare treats null as less than any string, so the constructor's first
                // assignment of an empty string counts as a change from the null field and
                // notifies.
                if (string.Compare(_address,value) !=0)
                {
                    _address = value;
                    NotifyPropertyChanged(this, "Address");}
                }
        }

        public int Port
        {
            get { return _port; }
            set { 
                if (_port != value)
                {
                    _port = value;
                    NotifyPropertyChanged(this, "Port");
                }
                }
        }

        #endregion

        #region Constructor

        public ProxyAddress()
        {
            this.Address = string.Empty;
            // Zero equals the field's default, so this assignment raises no event.
            this.Port = 0;
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
