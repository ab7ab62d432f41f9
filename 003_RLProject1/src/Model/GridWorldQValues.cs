using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;

namespace RLProject1.Model
{
    /// <summary>
    /// A collection representing a Q-Value-Function for a GridWorld env.
    /// Actually an IList of GridStateQValues. Using ObservableCollection to make it bindable.
    /// </summary>
    public class GridWorldQValues : ObservableCollection<GridStateQValues>, IQValueFunction<GridState, GridAction>
    {
        /// <summary>
        /// Create a Q-Value Function for a grid world with the given number of states.
        /// </summary>
        /// <param name="numOfStates"></param>
        public GridWorldQValues(int numOfStates)
        {
            // State IDs run from 0 to numOfStates-1 and equal each entry's list position, which
            // the indexer below relies on. A zero or negative count gives an empty collection.
            for (int i = 0; i < numOfStates; i++)
            {
                GridStateQValues sqv = new GridStateQValues(new GridState { ID = i });
                Add(sqv);
            }
        }

        /// <summary>
        /// Return the Q-Value for a pair of state (idx) and action.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public double this[GridState state, GridAction action]
        {
            // state.ID is used as a list position, so an ID outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            get { return this[state.ID][action]; }
            set { this[state.ID][action] = value; }
        }
    }
}
