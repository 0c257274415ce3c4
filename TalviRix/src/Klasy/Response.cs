using TalviRix.Enums;
using NHibernate;
using NHibernate.Mapping;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;

namespace TalviRix.Klasy
{
    /// <summary>
    /// Immutable result of a web service call; Status tells whether Content can be used.
    /// </summary>
    public class Response<T>
    {
        public Response(bool status, T content)
        {
            Status = status;
            Content = content;
        }

        /// <summary>
        /// A result with no content, as a failed call gives.
        /// </summary>
        public Response(bool status) : this(status, default(T))
        {
        }
        public bool Status { get; }
        public T Content { get; }
    }
}
