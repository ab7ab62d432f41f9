/*
 * Models a rectangular grid world as a reinforcement-learning environment whose states are
 * numbered row by row, so index = row * width + col. Each state owns a MoveCost holding one signed
 * cost per direction; initDefault fills every state with -1 for straight moves and about -1.414
 * for diagonal ones, and the indexer lets callers overwrite single entries. DoAction moves the
 * shared State one cell in the chosen direction, leaves it unchanged when the move would leave the
 * grid, and returns the cost stored for the state it left. getRowIdx and getColIdx turn a state
 * index back into grid coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RLProject1.Model
{
    /// <summary>
    /// A class implementing GridWorld functionality.
    /// Via this[state, action] you can get/set transition costs.
    /// </summary>
    public class GridWorld : IEnvironment<GridState, GridAction, double>
    {
        /// <summary>
        /// Structure holding possible moves from one state to another.
        /// </summary>
        private struct MoveCost
        {
            /// <summary>
            /// Default implementation of the get/set-mechanism via indexer.
            /// </summary>
            /// <param name="a"></param>
            /// <returns></returns>
            public double this[GridAction a]
            {
                // Maps each direction to its own field; a direction outside the switch yields a
                // cost of 0.
                get
                {
                    switch (a.Direction)
                    {
                        case GridActionTypes.N:
                            return this.north;
                        case GridActionTypes.NO:
                            return this.northEast;
                        case GridActionTypes.O:
                            return this.east;
                        case GridActionTypes.SO:
                            return this.southEast;
                        case GridActionTypes.S:
                            return this.south;
                        case GridActionTypes.SW:
                            return this.southWest;
                        case GridActionTypes.W:
                            return this.west;
                        case GridActionTypes.NW:
                            return this.northWest;
                        default:
                            return 0;
                    }
                }
                // Writes the field for the given direction; a direction not listed here is ignored
                // and nothing is stored.
                set
                {
                    switch (a.Direction)
                    {
                        case GridActionTypes.N:
                            this.north = value; break;
                        case GridActionTypes.NO:
                            this.northEast = value; break;
                        case GridActionTypes.O:
                            this.east = value; break;
                        case GridActionTypes.SO:
                            this.southEast = value; break;
                        case GridActionTypes.S:
                            this.south = value; break;
                        case GridActionTypes.SW:
                            this.southWest = value; break;
                        case GridActionTypes.W:
                            this.west = value; break;
                        case GridActionTypes.NW:
                            this.northWest = value; break;
                    }
                }
            }

            #region costFields
            /// <summary>
            /// Costs are signed and DoAction returns them as stored, so a negative entry acts as a
            /// penalty and a positive one as a reward.
            /// </summary>
            public double north;
            public double northEast;
            public double east;
            public double southEast;
            public double south;
            public double southWest;
            public double west;
            public double northWest;
            #endregion

            /// <summary>
            /// Lists all eight costs with their direction labels in field order.
            /// </summary>
            public override string ToString()
            {
                string s = "MoveCost[";
                s += north + "(N),";
                s += northEast + "(NO),";
                s += east + "(O),";
                s += southEast + "(SO),";
                s += south + "(S),";
                s += southWest + "(SW),";
                s += west + "(W), ";
                s += northWest + "(NW)]";
                return s;
            }
        }

        /// <summary>
        /// Number of columns. Every row and column calculation in DoAction and the index helpers
        /// divides by it or takes the remainder by it, so it must not be zero.
        /// </summary>
        private int _worldWidth;

        /// <summary>
        /// Holds one MoveCost per state in row-major order. Its length is rows * cols and bounds
        /// every valid state index.
        /// </summary>
        private MoveCost[] _world;

        /// <summary>
        /// Current position of the agent. DoAction reads and updates it, and callers can also set
        /// it directly to restart from another cell. It must lie between 0 and StateCount - 1,
        /// otherwise DoAction fails when it indexes _world.
        /// </summary>
        public GridState State
        {
            get;
            set;
        }

        public int StateCount
        {
            get { return _world.Length; }
        }

        /// <summary>
        /// Filled once by the static constructor with one action per GridActionTypes value.
        /// Executables hands out this same array for every state.
        /// </summary>
        public static readonly GridAction[] ACTIONS;

        /// <summary>
        /// Implementation of the indexer interface. Allows getting the cost of going from
        /// state to another state by executing a certain action.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public double this[int state, GridAction action]
        {            
            // Because _world is an array, _world[state] names the stored struct itself rather than
            // a copy, so the setter changes the cost inside the world.
            get { return _world[state][action]; }
            set { _world[state][action] = value; }
        }

        static GridWorld() {
            // Enum.GetValues returns the values sorted by their numeric value, so ACTIONS follows
            // that order.
            GridActionTypes[] allTypes = (GridActionTypes[])Enum.GetValues(typeof(GridActionTypes));
            ACTIONS = new GridAction[allTypes.Length];
            for (int i = 0; i < allTypes.Length; i++)
            {
                ACTIONS[i] = new GridAction() { Direction = allTypes[i] };
            }
        }

        /// <summary>
        /// A grid world with a default size of 10x10.
        /// </summary>
        public GridWorld() : this (10, 10)
        { /* no further actions required */ }

        /// <summary>
        /// Construct a grid world with given dimensions.
        /// </summary>
        /// <param name="rows">Number of rows for this world.</param>
        /// <param name="cols">Number of cols for this world.</param>
        public GridWorld(int rows, int cols)
        {
            // Uses the implicit int-to-GridState conversion, so the agent starts in the top-left
            // cell, index 0.
            State = 0;
            initDefault(rows, cols);
        }

        /// <summary>
        /// Finds the neighbouring cell with index arithmetic. For example, on the default 10-wide
        /// grid state 43 (row 4, col 3) goes to 33 for N, 34 for O, 54 for SO and 42 for W. Any
        /// move that would cross an edge keeps State where it is. The return value is the cost
        /// stored for prevState and the action, so a blocked move still pays it.
        /// </summary>
        public double DoAction(GridAction a, out GridState nextState)
        {
            // The old index is kept because the cost is looked up for the state being left, after
            // State has already moved.
            int prevState = State;
            int next = 0;
            switch (a.Direction)
            {                
                case GridActionTypes.N:
                    // The top row holds indices 0 to width - 1. It has no row above, so the agent
                    // stays.
                    if (0 <= State && State < _worldWidth)
                    {
                        next = State;
                    } else
                    {
                        next = State - _worldWidth;
                    }
                    break;
                // NO is blocked by either the top row or the right column. With width 10, state 19
                // (col 9) stays at 19, while state 25 moves to 16.
                case GridActionTypes.NO:
                    if (0 <= State && State < _worldWidth)
                    {
                        next = State;
                    }
                    else if (State % _worldWidth == _worldWidth - 1)
                    {
                        next = State;
                    }
                    else
                    {
                        next = State - _worldWidth + 1;
                    }
                    break;
                case GridActionTypes.O:
                   // The right column is where State % width == width - 1, which is 9, 19, ..., 99
                   // on the default grid.
                   if (State % _worldWidth == _worldWidth - 1)
                   {
                        next = State;
                    }
                    else
                    {
                        next = State + 1;
                    }
                    break;
                case GridActionTypes.SO:
                    // The bottom row starts at _world.Length - width, which is 90 on the default
                    // grid. No southward step exists from there.
                    if (State >= _world.Length - _worldWidth)
                    {
                        next = State;
                    }
                    else if (State % _worldWidth == _worldWidth - 1)
                    {
                        next = State;
                    }
                    else
                    {
                        next = State + _worldWidth + 1;
                    }
                    break;
                case GridActionTypes.S:
                    if (State >= _world.Length - _worldWidth)
                    {
                        next = State;
                    }
                    else
                    {
                        next = State + _worldWidth;
                    }
                    break;
                case GridActionTypes.SW:
                    // The left column is where State % width == 0.
                    if (State % _worldWidth == 0)
                    {
                        next = State;
                    }
                    else if (State >= _world.Length - _worldWidth)
                    {
                        next = State;
                    }
                    else
                    {
                        // Adds width - 1, so 43 becomes 52.
                        next = State + _worldWidth - 1;
                    }
                    break;
                case GridActionTypes.W:
                    if (State % _worldWidth == 0)
                    {
                        next = State;
                    }
                    else
                    {
                        next = State - 1;
                    }
                    break;
                case GridActionTypes.NW:
                    if (0 <= State && State < _worldWidth)
                    {
                        next = State;
                    }
                    else if (State % _worldWidth == 0)
                    {
                        next = State;
                    }
                    else
                    {
                        // Subtracts width + 1, so 43 becomes 32.
                        next = State - _worldWidth - 1;
                    }
                    break;
                // An unknown direction leaves the agent in place, and the MoveCost getter then
                // yields 0.
                default:
                    next = State;
                    break;
            }
            // The new position is written back to State before the cost lookup, so callers see it
            // through both nextState and State.
            State = next;
            nextState = State;
            return _world[prevState][a];
        }

        /// <summary>
        /// The state argument is not used; every state is offered the same shared ACTIONS array.
        /// </summary>
        public System.Collections.Generic.ICollection<GridAction> Executables(int state)
        {
            return ACTIONS;
        }

        /// <summary>
        /// Initialize the world with a default type, as it was provided by the task assignment,
        /// for a given number of rows and a number of columns.
        /// Ignoring the task assignment's position of the target state.
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        private void initDefault(int rows, int cols)
        {
            // Only the column count is kept; the row count survives only as part of _world.Length.
            _worldWidth = cols;
            _world = new MoveCost[rows*_worldWidth];
            double standardCost = -1.0d;
            // sqrt(2 * (-1)^2) = sqrt(2), so a diagonal step costs about -1.414. The leading minus
            // keeps this value negative whatever the sign of standardCost.
            double diagonalCost = -Math.Sqrt(2.0d * standardCost*standardCost);
            MoveCost defaultTransitions = new MoveCost
            {
                south = standardCost,
                west = standardCost,
                north = standardCost,
                east = standardCost,
                northEast = diagonalCost,
                southEast = diagonalCost,
                southWest = diagonalCost,
                northWest = diagonalCost
            };
            for (int i = 0; i < _world.Length; i++)
            {
                // Assigning a struct copies it, so each state gets its own MoveCost. A later
                // change through the indexer therefore affects only that one state.
                _world[i] = defaultTransitions;                
            } 
        }

        /// <summary>
        /// Return the row index of the 1-dimensional array position.
        /// </summary>
        /// <param name="worldIdx"></param>
        /// <returns></returns>
        internal int getRowIdx(int worldIdx)
        {
            // Integer division gives the row, e.g. 43 / 10 = 4 on the default grid.
            return worldIdx / _worldWidth;
        }

        /// <summary>
        /// Return the col index of the 1-dimensional array position.
        /// </summary>
        /// <param name="worldIdx"></param>
        /// <returns></returns>
        internal int getColIdx(int worldIdx)
        {
            // The remainder gives the column, e.g. 43 % 10 = 3.
            return worldIdx % _worldWidth;
        }
    }
}
