namespace RLProject1.Model
{
    /// <summary>
    /// A class representing a q-value function for a 
    /// grid-word env.
    /// </summary>
    class QValueFunction : IQValueFunction<GridState, GridAction>
    {
        private double[,] qVals;

        public QValueFunction(int numOfStates)
        {
            // The second dimension is the GridActionTypes count, one column per action.
            qVals = new double[numOfStates, GridWorld.ACTIONS.Length];
        }

        /// <summary>
        /// Return the Q-Value for a pair of state (idx) and action.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public double this[GridState state, GridAction action]
        {
            // The column is the action's enum value. state.ID must lie in 0..numOfStates-1.
            get { return qVals[state.ID, (int)action.Direction]; }
            set { qVals[state.ID, (int)action.Direction] = value; }
        }
    }
}
