/*
 * A read-write action-value table indexed by a state and an action.
 */
namespace RLProject1.Model {
    public interface IQValueFunction<S, A>
        where S : IState
        where A : IAction {

        double this[S state, A action] { get; set; }

    }
}
