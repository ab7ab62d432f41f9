using System;
using System.Linq;

namespace RLProject1.Model
{
    /// <summary>
    /// A structure to represent a grid-action for the grid-world environment.
    /// Using actions with actions we define potentially available actions (getting 
    /// 'executables' from the world by invoking getAction(s).
    /// </summary>
    public struct GridAction : IAction
    {
        /// <summary>
        /// Gets the direction this action represents.
        /// </summary>
        public GridActionTypes Direction;


        #region static empty instances

        /// <summary>
        /// default(GridAction) also has Direction N, because N is the enum's zero value.
        /// </summary>
        public static readonly GridAction NORTH = new GridAction { Direction = GridActionTypes.N };

        public static readonly GridAction NORTHEAST = new GridAction { Direction = GridActionTypes.NO };

        public static readonly GridAction EAST = new GridAction { Direction = GridActionTypes.O };

        public static readonly GridAction SOUTHEAST = new GridAction { Direction = GridActionTypes.SO };

        public static readonly GridAction SOUTH = new GridAction { Direction = GridActionTypes.S };

        public static readonly GridAction SOUTHWEST = new GridAction { Direction = GridActionTypes.SW };

        public static readonly GridAction WEST = new GridAction { Direction = GridActionTypes.W };

        public static readonly GridAction NORTHWEST = new GridAction { Direction = GridActionTypes.NW };

        #endregion

        #region Implicit casts allowing compatibility with ints, various outputs.

        /// <summary>
        /// Yields the enum index (0..7), which value arrays use as their index.
        /// </summary>
        public static implicit operator int(GridAction a)
        {
            return (int)a.Direction;
        }

        /// <summary>
        /// Only 0..Count-1 is accepted. For example, (GridAction)2 is EAST, while (GridAction)8
        /// throws InvalidCastException.
        /// </summary>
        public static explicit operator GridAction(int i)
        {
            // Enum.GetValues returns members sorted by value. Because the values run 0..7 without
            // gaps, types[i] is the member whose value is i.
            GridActionTypes[] types = (GridActionTypes[])Enum.GetValues(typeof(GridActionTypes));
            if (i < 0 || i >= types.Length)
            {
                throw new InvalidCastException("Cannot cast " + i + "to a corresponding GridAction. " +
                    "Only values between 0 and " + types.Length + "are supported.");
            }
            return new GridAction
            {
                Direction = types[i]
            };
        }

        /// <summary>
        /// Return the string representation.
        /// </summary>
        /// <returns>The string representation like "GridAction[N]"</returns>
        public override string ToString()
        {
            return "GridAction[" + Direction + "]";
        }
        #endregion
    }
}
