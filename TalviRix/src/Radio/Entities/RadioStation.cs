/*
 * Holds a radio station's identity, addresses and playback flags as bindable state. Each property
 * setter compares the new value with the stored one. Only when they differ does it store the value
 * and raise PropertyChanged with that property's name through NotifyPropertyChanged. Subscribers
 * are kept in one delegate field, which the custom event accessors update without locks.
 * GetStreamAddress does nothing here; derived classes override it to fill StreamAddress, and
 * DynamicallyGetStreamAddress marks the stations that do so.
 */
namespace TalviRix.Radio.Entities
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using AsystentDzwieki.Interfaces;
	using ClassExtensionProject;
	using TalviRix.Radio.Interfaces;

	public class RadioStation : INotifyPropertyChanged, AsystentDzwieki.Interfaces.IRadioStation, TalviRix.Radio.Interfaces.IRadioStation
	{
		/// <summary>
		/// Backing delegate for PropertyChanged; it is null while no handler is attached, and
		/// NotifyPropertyChanged reads it to raise the event.
		/// </summary>
		private PropertyChangedEventHandler _propertyChanged;
		private int _id;
		private string _name;
		private bool _needRestart;
		private bool _stopByPause;
		private bool _dynamicallyGetStreamAddress;
		private Uri _webSiteAddress;
		private Uri _streamAddress;
		private Uri _imageUri;
		private bool _isPlaying;

		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _id;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_id == value)
				{
					return;
				}

				_id = value;
				// The property name is passed as a lambda selecting Id rather than as a literal
				// string, and the event is raised only after the field already holds the new
				// value.
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<int>(x => x.Id));
			}
		}

		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// string.Compare counts two nulls as equal and null as different from any string,
				// so assigning null twice raises the event once; the comparison is
				// culture-sensitive, not ordinal.
				if (string.Compare(_name, value) == 0)
				{
					return;
				}

				_name = value;
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<string>(x => x.Name));
			}
		}

		public bool NeedRestart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _needRestart;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_needRestart == value)
				{
					return;
				}

				_needRestart = value;
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<bool>(x => x.NeedRestart));
			}
		}

		public bool StopByPause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _stopByPause;

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_stopByPause == value)
				{
					return;
				}

				_stopByPause = value;
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<bool>(x => x.StopByPause));
			}
		}

		public bool DynamicallyGetStreamAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _dynamicallyGetStreamAddress;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set
			{
				if (_dynamicallyGetStreamAddress == value)
				{
					return;
				}

				_dynamicallyGetStreamAddress = value;
				this.NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<bool>(x => x.DynamicallyGetStreamAddress));
			}
		}

		public Uri WebSiteAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _webSiteAddress;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Compares the absolute forms with safe characters unescaped, so two Uri objects
				// built from the same address count as equal and raise no event; two nulls also
				// compare equal, while null against a URI counts as a change.
				if (Uri.Compare(_webSiteAddress, value, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.InvariantCulture) == 0)
				{
					return;
				}

				_webSiteAddress = value;
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<Uri>(x => x.WebSiteAddress));
			}
		}

		public Uri StreamAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _streamAddress;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (Uri.Compare(_streamAddress, value, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.InvariantCulture) == 0)
				{
					return;
				}

				_streamAddress = value;
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<Uri>(x => x.StreamAddress));
			}
		}

		public Uri ImageUri
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _imageUri;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (Uri.Compare(_imageUri, value, UriComponents.AbsoluteUri, UriFormat.SafeUnescaped, StringComparison.InvariantCulture) == 0)
				{
					return;
				}

				_imageUri = value;
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<Uri>(x => x .ImageUri));
			}
		}

		public bool IsPlaying
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _isPlaying;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (_isPlaying == value)
				{
					return;
				}

				_isPlaying = value;
				NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<RadioStation>.GetName<bool>(x => x.IsPlaying));
			}
		}
		/// <summary>
		/// Custom accessors let several threads subscribe and unsubscribe at the same time without
		/// taking a lock.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				PropertyChangedEventHandler comparand, previousValue, delegateGivenByCompiler;
				delegateGivenByCompiler = _propertyChanged;
				// Builds the combined delegate from a snapshot and installs it only if the field
				// still holds that snapshot; if another thread changed it in between,
				// CompareExchange returns the newer value and the loop retries with it, so no
				// handler is lost.
				do
				{
					comparand = delegateGivenByCompiler;
					previousValue = (PropertyChangedEventHandler) Delegate.Combine(comparand, value);
					delegateGivenByCompiler = Interlocked.CompareExchange(ref _propertyChanged, previousValue, comparand);
				}
				while (delegateGivenByCompiler != comparand);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				PropertyChangedEventHandler comparand, previousValue, delegateGivenByCompiler;
				delegateGivenByCompiler = _propertyChanged;
				do
				{
					comparand = delegateGivenByCompiler;
					// Same retry loop as add; Delegate.Remove leaves the list unchanged when value
					// is not subscribed and yields null once the last handler is removed.
					previousValue = (PropertyChangedEventHandler) Delegate.Remove(comparand, value);
					delegateGivenByCompiler = Interlocked.CompareExchange(ref _propertyChanged, previousValue, comparand);
				}
				while (delegateGivenByCompiler != comparand);
			}
		}

		/// <summary>
		/// Wirtualna metoda, którą klasy pochodne nadpisują, aby ustawić 
		/// aktualny adres strumienia radiowego
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void GetStreamAddress()
		{
		}

		/// <summary>
		/// Raises PropertyChanged with the given sender and property name, and does nothing when no
		/// handler is attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void NotifyPropertyChanged(object sender, string propertyName)
		{
			if (this._propertyChanged != null)
			{
				this._propertyChanged(sender, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
