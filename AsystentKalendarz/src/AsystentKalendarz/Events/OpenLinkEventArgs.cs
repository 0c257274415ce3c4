/*
 * Event data holding one Uri address. The constructor sets it, and the Address property can
 * replace it later.
 */
using System;

namespace AsystentKalendarz.Events
{
    public class OpenLinkEventArgs : EventArgs
    {
        private Uri mAddress;

        public Uri Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }

        public OpenLinkEventArgs(Uri address)
        {
            Address = address;
        }
    }
}
