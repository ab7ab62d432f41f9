/*
 * An environment applies an action, returns a value-type reward, and gives the next state through
 * the out parameter.
 */
namespace RLProject1.Model {
    public interface IEnvironment<S, A, R>
        where S : IState
        where A : IAction
        where R : struct {
            R DoAction(A a, out S nextState);
        }
}
