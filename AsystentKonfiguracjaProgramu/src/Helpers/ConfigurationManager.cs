/*
 * Keeps one shared Konfiguracja object for the process, loaded from the XML file at
 * Ustawienia.SciezkaKonfiguracja, and pushes it to registered observers through LoadConfiguration.
 * The constructor reads the file and hooks the object's PropertyChanged event. After that, every
 * property change, every save attempt and every new subscription hands observers the current
 * object. Saving writes the XML to a temporary file and then copies it over the target. Failures
 * come back as a status value instead of an exception.
 */
namespace AsystentKonfiguracjaProgramu.Helpers {
    using ASYSTENTUstawienia;

    using AsystentKonfiguracjaProgramu.Entities;

    using AsystentKonfiguracjaProgramu.Interfaces;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Threading;

    using System.Xml.Serialization;

    using ExceptionExtensionProject;

    public class ConfigurationManager : IConfigurationSupplier {

		/// <summary>
		/// Marked volatile so the unlocked read in Instance sees a fully constructed object.
		/// </summary>
		private static volatile ConfigurationManager instance;

		private static readonly object syncRoot = new object();
	
	    private readonly List<IConfigurationObserver> observers;

		private Konfiguracja configuration;
				
		public static ConfigurationManager Instance {

			get {
				// Double-checked locking: the cheap check skips the lock once the instance exists,
				// and the second check inside the lock stops two racing threads from each building
				// one.
				ConfigurationManager current = instance;
				if (current == null) {
					object lockObject = syncRoot;
					bool lockTaken = false;
					try {
						// lockTaken tells the finally block whether Exit is needed if Enter
						// throws.
						Monitor.Enter(lockObject, ref lockTaken);
						if (instance == null) {
							instance = new ConfigurationManager();
						}
					}
					finally {
						if (lockTaken) {
							Monitor.Exit(lockObject);
						}
					}
				}
				return instance;
			}
			
		}
		
		public Konfiguracja Configuration {

			get {
				return configuration;
            }
			
			set {
				configuration = value;
				// Removing before adding keeps a single handler when the same object is assigned
				// again.
				configuration.PropertyChanged -= new PropertyChangedEventHandler(OnConfigurationPropertyChanged);
				configuration.PropertyChanged += new PropertyChangedEventHandler(OnConfigurationPropertyChanged);
			}
			
		}

		private void OnConfigurationPropertyChanged(object sender, PropertyChangedEventArgs e) {
			NotifyObservers();
		}

		private ConfigurationManager() {
			this.observers = new List<IConfigurationObserver>();
			this.Configuration = this.ReadConfiguration(Ustawienia.SciezkaKonfiguracja);
			// The observer list is still empty here, so this returns without calling anyone.
			this.NotifyObservers();
        }

		public StatusOperacji.Status SaveConfiguration() {
			return this.WriteConfiguration(this.Configuration, Ustawienia.SciezkaKonfiguracja);
		}
				
		private Konfiguracja ReadConfiguration(string path) {
            // A missing directory, a missing file or any read or parse error all yield a default
            // Konfiguracja, so construction never fails on bad input.
            if (false == Directory.Exists(Path.GetDirectoryName(path))) {
                return new Konfiguracja();
            }
            if (false == File.Exists(path)) {
                return new Konfiguracja();
            }
			try {
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(Konfiguracja));
				TextReader textReader = new StreamReader(path);
				try {
					return (Konfiguracja)xmlSerializer.Deserialize(textReader);
				}
				finally {
					if (textReader != null) {
						((IDisposable)textReader).Dispose();
					}
				}
			}
			catch {
				return new Konfiguracja();
			}
		}
		
		private StatusOperacji.Status WriteConfiguration(Konfiguracja konfiguracja, string path) {
			StatusOperacji.Status status = new StatusOperacji.Status(true);
            // A fresh GUID name keeps concurrent saves from sharing a temporary file.
            string file = Path.Combine(Ustawienia.SciezkaTymczasowa, Guid.NewGuid().ToString() + (String.Empty));
            try {
				if (false == Directory.Exists(Path.GetDirectoryName(path))) {
					Directory.CreateDirectory(Path.GetDirectoryName(path));
				}
				if (false == Directory.Exists(Path.GetDirectoryName(file))) {
					Directory.CreateDirectory(Path.GetDirectoryName(file));
				}
				if (false == File.Exists(path)) {
					File.Create(path).Dispose();
				}
				// Serializing into the temporary file first means a failure part way leaves the
				// file at path unchanged. Only complete output is copied over it.
				TextWriter textWriter = new StreamWriter(file);
				try {
					new XmlSerializer(typeof(Konfiguracja)).Serialize(textWriter, konfiguracja);
					textWriter.Close();
					File.Copy(file, path, true);
				}
				finally {
					if (textWriter != null) {
						((IDisposable)textWriter).Dispose();
					}
				}
			}			
			catch (Exception ex) {
				status.Success = false;
				status.Message = ExceptionExtension.ErrorInfo(ex);
			} finally {
                try {
                    // The temporary file is deleted in every case, and any deletion error is
                    // ignored.
                    File.Delete(file);
				} catch {
				}
			}
			// Observers are notified whether or not the write succeeded.
			this.NotifyObservers();
			return status;
		}

		public void Subscribe(IConfigurationObserver observer) {
			// A repeated subscription is ignored; a new one gets the current configuration at
			// once.
			if (this.observers.Contains<IConfigurationObserver>(observer)) {
				return;
			}
			this.observers.Add(observer);
			this.NotifyObserver(observer);
		}

		public void Unsubscribe(IConfigurationObserver observer) {
			if (this.observers == null) {
				return;
			}
			if (this.observers.Any<IConfigurationObserver>()) {
				this.observers.Remove(observer);
			}
		}
		
		private void NotifyObservers() {
			if (this.observers == null) {
				return;
			}
			if (!this.observers.Any<IConfigurationObserver>()) {
				return;
			}
			this.observers.ForEach(this.NotifyObserver);
		}

		private void NotifyObserver(IConfigurationObserver observer) {
			observer.LoadConfiguration(this.Configuration);
		}

    }

}
