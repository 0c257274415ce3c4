/*
 * Holds a proxy address, user name and password, and raises PropertyChanged when they change. The
 * password is stored only as bytes encrypted with Windows DPAPI for the current user. Password
 * encrypts on set and decrypts on get, and both paths go through PasswordEncrypted, so its change
 * notification fires.
 */
namespace ConfigurableProxy.Entities
{
    using System;

    using System.ComponentModel;
    using System.Text;
    using System.Security.Cryptography;
    using System.Xml.Serialization;
	using System.Runtime.CompilerServices;
	using Sys = System;
	using System.Security;
    

    public class ProxyCredential: INotifyPropertyChanged
    {
		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
			private void OnPropertyChanged(string propertyName)
		{
			// The event is read into a local once, so the null check and the call use the same
			// delegate.
			PropertyChangedEventHandler handler;
			if ((((handler = PropertyChanged) != null) && (handler != null)))
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		private string address;

		[MethodImpl(MethodImplOptions.NoInlining)]
			public ProxyCredential() { }

		public string Address
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
				get { return address; }

			[MethodImpl(MethodImplOptions.NoInlining)]
				set
			{
				// string.Compare treats two nulls as equal, so only a real change raises the
				// event.
				if (string.Compare(address, value) != 0)
				{
					address = value;
					
					OnPropertyChanged("Address");
				}
			}
		}

		private string userName;

		public string UserName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
				get { return userName; }

			[MethodImpl(MethodImplOptions.NoInlining)]
				set
			{
				if (string.Compare(userName, value) != 0)
				{
					userName = value;
					
					OnPropertyChanged("UserName");
				}
			}
		}

		private byte[] passwordEncrypted;

		public byte[] PasswordEncrypted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
				get { return passwordEncrypted; }

			[MethodImpl(MethodImplOptions.NoInlining)]
				set
			{
				// Unlike the string setters, this raises the event on every assignment, even of
				// the same array.
				passwordEncrypted = value; OnPropertyChanged("PasswordEncrypted");
			}
		}

		/// <summary>
		/// Kept out of XML, so only the encrypted bytes are serialized.
		/// </summary>
		[XmlIgnore]
			public string Password
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
				get
			{
				string password;
				if (((PasswordEncrypted != null) && (PasswordEncrypted.Length > 0)))
				{
					try
					{
						// Only the same Windows user can decrypt these bytes; any failure yields
						// an empty string.
						byte[] decryptedBytes = ProtectedData.Unprotect(PasswordEncrypted, null, DataProtectionScope.CurrentUser);

						password = System.Text.Encoding.UTF8.GetString(decryptedBytes);
					}						
					catch (Sys.Exception)
					{ password = string.Empty; }
					
				}
				else 
					password = string.Empty;
				
				
				return password;
				
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
				set
			{
				byte[] bytEncryptedPwd = null;
        
				
				try
				{
					// A null value makes GetBytes throw; the catch below then sets
					// PasswordEncrypted to null.
					bytEncryptedPwd = ProtectedData.Protect(System.Text.Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
				}
				catch (Sys.Exception)
				{
					bytEncryptedPwd = null;
				}

				PasswordEncrypted = bytEncryptedPwd;
			}
		}
	}

}
