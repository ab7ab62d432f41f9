/*
 * Declares an abstract eligibility value for each state-action pair, which subclasses store
 * through the indexer. It also provides a PropertyChanged event whose notifications carry
 * SAPropertyChangedEventArgs naming the changed pair. The event accessors update the shared
 * delegate field without a lock, so handlers can be added and removed from several threads.
 */
using System.ComponentModel;
using System.Threading;

namespace RLProject1.Model {

    abstract class EligibilityFunction<S, A> : INotifyPropertyChanged where S : IState where A : IAction {

        private PropertyChangedEventHandler propertyChangedEventHandler;

        public abstract double this[S state, A action] {
            get;
            set;
        }

        public event PropertyChangedEventHandler PropertyChanged {
            // Lock-free add: read the current delegate, build the combined one, and publish it
            // only if the field still holds what was read. If another thread swapped it in
            // between, CompareExchange returns that newer value and the loop retries with it.
            add {
                PropertyChangedEventHandler pceHandler = propertyChangedEventHandler;
                PropertyChangedEventHandler assumed;
                do {
                    assumed = pceHandler;
                    PropertyChangedEventHandler combined = assumed + value;
                    pceHandler = Interlocked.CompareExchange(ref propertyChangedEventHandler, combined, assumed);
                } while (pceHandler != assumed);
            }
            remove {
                PropertyChangedEventHandler pceHandler = propertyChangedEventHandler;
                PropertyChangedEventHandler assumed;
                do {
                    assumed = pceHandler;
                    PropertyChangedEventHandler combined = assumed - value;
                    pceHandler = Interlocked.CompareExchange(ref propertyChangedEventHandler, combined, assumed);
                } while (pceHandler != assumed);
            }
        }

        private void onPropertyChanged(S state, A action) {
            // With no subscribers, no event args are allocated.
            if (propertyChangedEventHandler != null) {
                PropertyChangedEventArgs pceArgs = new SAPropertyChangedEventArgs<S, A>("Eligibility", state, action);
                propertyChangedEventHandler(this, pceArgs);
            }
        }

        public object Eligibility { get; set; }

    }

    class SAPropertyChangedEventArgs<S, A> : PropertyChangedEventArgs where S : IState where A : IAction {
        public S State { get; private set; }
        public A Action { get; private set; }

        public SAPropertyChangedEventArgs(string propertyName, S state, A action) : base(propertyName) {
            State = state;
            Action = action;
        }
    }

}
