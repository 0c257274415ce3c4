/*
 * Holds the backing fields of the name-day entity: id, day, month, the user-added flag and the
 * linked Imiona. The properties in Imieniny.cs wrap these fields.
 */
using NHibernate;
using NHibernate.Collection.Generic;
using NHibernate.Linq;
using NHibernate.Validator.Constraints;
using HappyNomad.BidirectionalAssociations;

namespace AsystentBazaDanych.Entities.Imieniny
{
	public partial class Imieniny {
		#pragma warning disable 1591

		private int _id;
		private int _dzien;
		private bool _dodanePrzezUzytkownika;
		private int _miesiac;
		private Imiona _imie;
		#pragma warning restore 1591
	}
}
