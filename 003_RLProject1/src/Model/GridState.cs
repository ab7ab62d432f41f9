namespace RLProject1.Model
{
    /// <summary>
    /// A structure representing a state used to implement state/action grid 
    /// functionalities. Since all states carry different required functionalities
    /// this is realized as a structure. Using it's ID-field it can easily represent
    /// a one-dim state indexes.
    /// </summary>
    public struct GridState : IState
    {
        /// <summary>
        /// Constructs a numbered (as a 1-dimensional array index) grid-world state.
        /// </summary>
        /// <param name="id">This state's ID (array index) in a grid world.</param>
        public GridState(int id)
        {
            // The ID is not range-checked here or in the conversions below.
            ID = id;
        }

        /// <summary>
        /// Gets an index in the underlying 1-dim state space.
        /// </summary>
        public int ID;


        /// <summary>
        /// The implicit conversions in both directions let ints and states mix freely, as in State
        /// = 0. Any int becomes a state, including negatives and values beyond the world size.
        /// </summary>
        public static implicit operator int(GridState s)
        {
            return s.ID;
        }

        public static implicit operator GridState(int i)
        {
            // default(GridState) has ID 0, the same cell the world starts in.
            return new GridState { ID = i };
        }

        /// <summary>
        /// Return the string representation.
        /// </summary>
        /// <returns>The string representation like "GridState[id]".</returns>
        public override string ToString()
        {
            return "GridState[" + ID + "]";
        }
    }
}
