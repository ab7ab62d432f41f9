namespace RLProject1.Model {
    /// <summary>
    /// Marks a type as a state of an environment.
    /// </summary>
    public interface IState {
    }
}
