/*
 * An exploration policy picks an action from any number of value-type estimates passed as params.
 */
namespace RLProject1.Model {

    public interface IExplorationPolicy<A, R>
        where A : IAction
        where R : struct {
        A getAction(params R[] estimates);
    }
        
}
