namespace RLProject1.Model {
    /// <summary>
    /// Marks a type as an action of an environment.
    /// </summary>
    public interface IAction {
    }
}
