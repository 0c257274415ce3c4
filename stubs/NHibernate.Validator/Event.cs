// Zastępnik (stubs/): integracja biblioteki NHibernate.Validator z NHibernate, wołana przez AsystentBazaDanych.
using System.Threading;
using System.Threading.Tasks;
using NHibernate.Event;
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Event
{
    /// <summary>
    /// Jeden wspólny silnik walidacji.
    /// </summary>
    public class NHibernateSharedEngineProvider : ISharedEngineProvider
    {
        private readonly ValidatorEngine silnik = new ValidatorEngine();

        public ValidatorEngine GetEngine()
        {
            return silnik;
        }
    }

    /// <summary>
    /// Sprawdza encję przed wstawieniem i zmianą w bazie; encja z błędami nie zostaje zapisana.
    /// </summary>
    public class ValidateEventListener : IPreInsertEventListener, IPreUpdateEventListener
    {
        private readonly ValidatorEngine silnik;

        public ValidateEventListener(ValidatorEngine silnik)
        {
            this.silnik = silnik;
        }

        public bool OnPreInsert(PreInsertEvent @event)
        {
            Sprawdz(@event.Entity);
            return false;
        }

        public Task<bool> OnPreInsertAsync(PreInsertEvent @event, CancellationToken cancellationToken)
        {
            return Task.FromResult(OnPreInsert(@event));
        }

        public bool OnPreUpdate(PreUpdateEvent @event)
        {
            Sprawdz(@event.Entity);
            return false;
        }

        public Task<bool> OnPreUpdateAsync(PreUpdateEvent @event, CancellationToken cancellationToken)
        {
            return Task.FromResult(OnPreUpdate(@event));
        }

        private void Sprawdz(object encja)
        {
            InvalidValue[] bledy = silnik.Validate(encja);
            if (bledy.Length > 0)
                throw new InvalidStateException(bledy);
        }
    }
}
