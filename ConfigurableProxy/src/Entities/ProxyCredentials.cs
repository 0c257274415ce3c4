/*
 * Stores proxy credentials keyed by address and answers ICredentials lookups by matching the
 * request URI's absolute form against those addresses, ignoring letter case. Add updates the
 * matching entry, or appends a new entry and then fills it in. Each item added to the collection
 * gets a handler, so changes to the list and to any item's properties are re-raised through this
 * object's PropertyChanged event.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;

namespace ConfigurableProxy.Entities
{
    public class ProxyCredentials : ICredentials, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private ObservableCollection<ProxyCredential> _credentials;
        public ObservableCollection<ProxyCredential> Credentials
        {
            get { return _credentials; }
            set
            {
                _credentials = value;
                // Hooking the collection here means items added after assignment get their
                // property handlers wired by OnCredentialsCollectionChanged.
                _credentials.CollectionChanged += OnCredentialsCollectionChanged;
            }
        }

        public ProxyCredentials()
        {
            Credentials = new ObservableCollection<ProxyCredential>();
        }

        #region ICredentials Members

        public NetworkCredential GetCredential(Uri uri, string authType)
        {
            // The lookup uses only the full absolute URI, so authType plays no part, and it
            // returns null when no stored address matches.
            var pc = this.GetByUri(uri.AbsoluteUri);

            NetworkCredential credential = null;

            if (pc != null)
            {
                credential = new NetworkCredential(pc.UserName, pc.Password);
            }

            return credential;
        }

        #endregion

        private void OnCredentialsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (ProxyCredential c in e.NewItems)
                {
                    // Removing before adding leaves a single subscription even if the same item is
                    // added twice.
                    c.PropertyChanged -= OnCredentialPropertyChanged;
                    c.PropertyChanged += OnCredentialPropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProxyCredential c in e.OldItems)
                {
                    c.PropertyChanged -= OnCredentialPropertyChanged;
                }
            }
            // The list change is raised with this object as sender, while item changes keep the
            // item as sender.
            RaisePropertyChanged(this, "Credentials");
        }

        private void OnCredentialPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(sender, e.PropertyName);
        }

        public void Add(Uri resource, string userName, string password)
        {
            var c = this.GetByUri(resource.AbsoluteUri);

            // add a new
            if (c == null)
            {
                c = new ProxyCredential();
                // The entry joins the collection before its fields are set, so the collection
                // notification fires while it is still empty.
                this.Credentials.Add(c);
            }
            // update
            if (c != null)
            {
                c.Address = resource.AbsoluteUri;
                c.UserName = userName;
                c.Password = password;
            }
        }

        private ProxyCredential GetByUri(string resource)
        {
            var c = this.Credentials.Where(x => String.Compare(x.Address, resource, true) == 0).FirstOrDefault();
            return c;
        }

        private void RaisePropertyChanged(object sender, string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(property));
            }
        }

    }

}
