/*
 * Holds the outcome of reading stored login data: a login, a password and a Status, each a plain
 * get/set property over its own private field. The constructor sets nothing, so the login and
 * password start as null and the status starts at its default until the caller fills them, as
 * GetLoginData does with object initializers.
 */
using StatusOperacji;
using System.Runtime.CompilerServices;

namespace TalviRix.DaneLogowania.Entites
{
    public class StoredLoginDataResult
    {
        private string login;
        private string password;
        /// <summary>
        /// Outcome of the read; a successful status can still come with a null login and password,
        /// which GetLoginData uses to mean nothing was stored.
        /// </summary>
        private Status status;

        /// <summary>
        /// Rezultat próby odczytania danych logowania z pliku
        /// konfiguracyjnego.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public StoredLoginDataResult()
        {
        }

        public string Login
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return login;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                login = value;
            }
        }

        public string Password
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return password;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                password = value;
            }
        }

        public Status Status
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return status;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                status = value;
            }
        }
    }
}
