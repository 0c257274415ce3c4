/*
 * Holds one given name with its set of namedays and exposes static NHibernate methods that look
 * up, add, remove and rename names. Change notifications bubble upwards: the Imieniny setter hooks
 * the set, each item added to the set is hooked in turn, and a property change on a nameday is
 * re-raised through this object's PropertyChanged. The add, remove and edit methods open their own
 * session and transaction, turn any exception into a failed Status, and tell
 * NamedaySupplier.Instance that the namedays have changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using ClassExtensionProject;
using StatusOperacji;
using NHibernate;
using ExceptionExtensionProject;
using System.ComponentModel;
using AsystentBazaDanych.Helpers;
using NHibernate.Linq;

namespace AsystentBazaDanych.Entities.Imieniny
{
	public class Imiona : INotifyPropertyChanged
	{
		#region Properties
		public virtual event PropertyChangedEventHandler PropertyChanged;
		
		private int _Id;
		public virtual int Id
		{
			get { return _Id; }
			set
			{
				// The event is raised only when the value actually changes, so assigning the same
				// value again stays silent.
				if (this._Id != value)
				{
					this._Id = value;
					this.OnPropertyChanged(this, MembersOf<Imiona>.GetName(x => x.Id));
				}
			}
		}

		private bool _DodanePrzezUzytkownika;
		public virtual bool DodanePrzezUzytkownika
		{
			get
			{
				return this._DodanePrzezUzytkownika;
			}
			set
			{
				if (this._DodanePrzezUzytkownika != value)
				{
					this._DodanePrzezUzytkownika = value;
					this.OnPropertyChanged(this, MembersOf<Imiona>.GetName(x => x.DodanePrzezUzytkownika));
				}
			}
		}
		
		private string _Imie;
		public virtual string Imie
		{
			get { return this._Imie; }
			set
			{
				// string.Compare here is case-sensitive, so changing only the letter case still
				// counts as a change and raises the event.
				if (string.Compare(this._Imie,value) != 0)
				{
					this._Imie = value;
					this.OnPropertyChanged(this, MembersOf<Imiona>.GetName(x => x.Imie));
				}
			}
		}

		private ISet<Imieniny> _Imieniny;
		public virtual ISet<Imieniny> Imieniny
		{
			get { return _Imieniny; }
			set
			{
				// The value must be non-null and implement INotifyCollectionChanged, or the casts
				// below throw.
				_Imieniny = value;
				
				// bi-directional one-to-many association fixup
				((INotifyCollectionChanged)_Imieniny).CollectionChanged -= new HappyNomad.BidirectionalAssociations.OneToManyAssocSync(this, MembersOf<Imieniny>.GetName(i => i.Imie)).UpdateManySide;
				((INotifyCollectionChanged)_Imieniny).CollectionChanged += new HappyNomad.BidirectionalAssociations.OneToManyAssocSync(this, MembersOf<Imieniny>.GetName(i => i.Imie)).UpdateManySide;
				
				((INotifyCollectionChanged)_Imieniny).CollectionChanged -= this.ImienySetHasChanged;
				((INotifyCollectionChanged)_Imieniny).CollectionChanged += this.ImienySetHasChanged;
			}
		}

		/// <summary>
		/// Removing the handler before adding it keeps an item from being subscribed twice if it is
		/// added again.
		/// </summary>
		void ImienySetHasChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (Imieniny i in e.NewItems)
				{
					i.PropertyChanged -= this.ImieninyHasChanged;
					i.PropertyChanged += this.ImieninyHasChanged;
				}
			}

			if (e.OldItems != null)
			{
				foreach (Imieniny i in e.OldItems)
					i.PropertyChanged -= this.ImieninyHasChanged;
			}

			this.OnPropertyChanged(this, MembersOf<Imiona>.GetName(x => x.Imieniny));
		}

		/// <summary>
		/// The nameday item is passed on as sender, so listeners on this object get the child and
		/// its property name, not this name.
		/// </summary>
		void ImieninyHasChanged(object sender, PropertyChangedEventArgs e)
		{
			this.OnPropertyChanged(sender, e.PropertyName);
		}

		private void OnPropertyChanged(object sender, string propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	
		#region DB methods
		/// <summary>
		/// Names match case-insensitively, so "anna" finds "Anna". Returns null when there is no
		/// match.
		/// </summary>
		public static Imiona Pobierz(string imie, ISession session)
		{
			return session.Query<Imiona>().Where(x => x.Imie.ToLower() == imie.ToLower()).FirstOrDefault();
		}

		public static Imiona Pobierz(int id, ISession session)
		{
			return session.Query<Imiona>().Where(x => x.Id == id).FirstOrDefault();
		}

		#region Add/Edit/Delete
		/// <summary>
		/// Finds or creates the name, then attaches the nameday unless one with the same day and
		/// month already exists. For example, a name with 3 Jan gets 4 Jan added, but a second 3
		/// Jan is skipped. idImie is 0 if the call fails before the id is read.
		/// </summary>
		public static Status DodajImie(string imie, bool dodanePrzezUzytkownika, Imieniny imieniny,  out int idImie)
		{
			Status returnStatus = new Status(true);
			int IdImie = 0;

			try
			{
				using (ISession session = NHibernateSessionManager.Instance.GetSession())
				using (var transaction = session.BeginTransaction())
				{
					Imiona imieCmd = Imiona.Pobierz(imie, session);
					if (imieCmd == null)
					{
						imieCmd = new Imiona { Imie = imie, DodanePrzezUzytkownika = dodanePrzezUzytkownika };
						session.SaveOrUpdate(imieCmd);
						// Refresh reloads the newly saved row, so Id and the collection reflect
						// the database before the checks below.
						session.Refresh(imieCmd);
					}

					if (imieniny != null)
					{
						if ((imieCmd.Imieniny == null) || !imieCmd.Imieniny.Any() ||
							!imieCmd.Imieniny.Any(x => x.Dzien == imieniny.Dzien && x.Miesiac == imieniny.Miesiac))
						{
							imieCmd.Imieniny.Add(imieniny);
							session.SaveOrUpdate(imieniny);
						}
					}

					IdImie = imieCmd.Id;
					transaction.Commit();

					Helpers.NamedaySupplier.Instance.NamedaysHasChanged();
				}
			}
			catch(Exception exc)
			{
				returnStatus.Success = false;
				returnStatus.Message = exc.ErrorInfo();
			}
			idImie = IdImie;
			return returnStatus;
		}

		/// <summary>
		/// Only namedays added by the user are removed, matched on day and month; the year of
		/// dataImienin is ignored. The name itself is deleted once no namedays are left.
		/// </summary>
		public static Status UsunImie(int idImie, DateTime dataImienin)
		{
			Status operationStatus = new Status(true);

			try
			{
				using (ISession session = NHibernateSessionManager.Instance.GetSession())
				using (var transaction = session.BeginTransaction())
				{
					Imiona imie = Pobierz(idImie, session);

					if (imie != null)
					{
						if ((imie.Imieniny != null) && imie.Imieniny.Any())
						{
							var imieniny = imie.Imieniny.Where(x => x.DodanePrzezUzytkownika && x.Dzien == dataImienin.Day &&
							  x.Miesiac == dataImienin.Month);

							if ((imieniny != null) && (imieniny.Any()))
							{
								// ToList takes a snapshot, so removing items from the set does not
								// disturb the enumeration.
								foreach (var i in imieniny.ToList())
								{
									session.Delete(i);
									imie.Imieniny.Remove(i);
								}
							}
						}

						if ((imie.Imieniny == null) || !imie.Imieniny.Any())
							session.Delete(imie);

						transaction.Commit();

						NamedaySupplier.Instance.NamedaysHasChanged();
					}
					else
					{
						operationStatus.Success = false;
						operationStatus.Message = Texts.Imiona.BladBrakImieniaDlaId(idImie);
					}
				}
			}
			catch (Exception exc)
			{
				operationStatus.Success = false;
				operationStatus.Message = exc.ErrorInfo();
			}

			return operationStatus;
		}
		#endregion

		/// <summary>
		/// A rename happens only when the new name differs ignoring case and exactly one user-added
		/// nameday falls on the given day and month. With zero or several matches, nothing is
		/// changed.
		/// </summary>
		public static Status EdytujImie(int idImie, string imie, DateTime dataImienin)
		{
			Status operationStatus = new Status(true);
			IEnumerable<Imieniny> imieniny = null;

			try
			{
				using (ISession session = NHibernateSessionManager.Instance.GetSession())
				{
					bool edycjaImieniny = false;

					using (var transaction = session.BeginTransaction())
					{
						Imiona imieMam = Pobierz(idImie, session);
						if (imieMam != null)
						{
							if (string.Compare(imieMam.Imie, imie, true) != 0)
							{
								imieniny = imieMam.Imieniny.Where(x => x.Dzien == dataImienin.Day &&
									x.Miesiac == dataImienin.Month && x.DodanePrzezUzytkownika).ToList();

								if ((imieniny != null) && imieniny.Any())
								{
									if (imieniny.Count() == 1)
									{
										edycjaImieniny = true;
										NamedaySupplier.Instance.NamedaysHasChanged();
									}
								}
							}
						}
						else
						{
							operationStatus.Success = false;
							operationStatus.Message = Texts.Imiona.BladBrakImieniaDlaId(idImie);
						}
					}

					if (edycjaImieniny)
					{
						int idNoweImie;
						// DodajImie uses its own session to attach the nameday to the new or
						// existing target name. Its Status replaces this method's result.
						operationStatus = Imiona.DodajImie(imie, true, imieniny.First(), out idNoweImie);

						// The second transaction reloads the old name and deletes it if moving the
						// nameday left it with none.
						using (var transaction = session.BeginTransaction())
						{
							Imiona im = Pobierz(idImie, session);
							if (im != null)
							{
								if (im.Imieniny != null)
								{
									if (!im.Imieniny.Any())
										session.Delete(im);
								}
								else
									session.Delete(im);
							}

							transaction.Commit();
						}
					}

					NamedaySupplier.Instance.NamedaysHasChanged();
				}
			}
			catch (Exception exc)
			{
				operationStatus.Success = false;
				operationStatus.Message = exc.ErrorInfo();
			}

			return operationStatus;
		}

		#endregion
	}
}
