using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RLProject1.Model
{
    /// <summary>
    /// Implements a simple structure holding a state's q-values being an observable object.
    /// </summary>
    public class GridStateQValues : INotifyPropertyChanged, IEnumerable<double>
    {
        #region Members & static helpers

        private double[] _values;

        /// <summary>
        /// The explicit accessors route subscribers to this private delegate, which
        /// onPropertyChanged tests for null before raising.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private void onPropertyChanged(string propName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// This is read once per type. Its length fixes how many values each state stores (eight
        /// with the current enum).
        /// </summary>
        static private readonly GridActionTypes[] _PROPTYPES = (GridActionTypes[])Enum.GetValues(typeof(GridActionTypes));

        #endregion

        #region Construction
        /// <summary>
        /// Constructs a GridStateQValues struct with all values set to 0.
        /// </summary>
        /// <param name="state">A GridWorid's state this object belongs to.</param>
        public GridStateQValues(GridState state) : this(state, null)
        { /* no further action here */ }

        /// <summary>
        /// Constructs a GridStateQValues struct with given values.
        /// As many values as available in the array are used.
        /// </summary>
        /// <param name="state">A GridWorid's state this object belongs to.</param>
        /// <param name="values">An array of values to be set.</param>
        public GridStateQValues(GridState state, params double[] values)
        {
            State = state;
            // Surplus input values are ignored and missing ones stay 0. For example, passing {1,
            // 2} gives N=1, NO=2 and 0 for the other six.
            _values = new double[_PROPTYPES.Length];

            // A null array, as passed by the single-argument constructor, leaves every value at 0.
            if (values != null)
            {
                for (int i = 0; i < Math.Min(_values.Length, values.Length); i++)
                {
                    _values[i] = values[i];
                }
            }
        }
        #endregion

        #region Indexer and getter/setter
        /// <summary>
        /// An indexer enables getting/setting values via this[s, action].
        /// </summary>
        /// <param name="action">The action to be set/get.</param>
        /// <returns>The Q-Value for the given action from this state s.</returns>
        public double this[GridAction action]
        {
            // The index is the action's enum value, via GridAction's implicit int conversion.
            get { return _values[action]; }
            // The notified name is the enum member name (for example "NO"), which is also the name
            // of the matching property below, so bindings to that property refresh.
            set { _values[action] = value; onPropertyChanged("" + action.Direction); }
        }

        /// <summary>
        /// Get/set the Q-Value for an action Up from this state s.
        /// </summary>
        public double N
        {
            // The fixed indices 0..7 must follow GridActionTypes' order, because these properties
            // and the indexer share one array.
            get { return _values[0]; }
            set { _values[0] = value; onPropertyChanged("N"); }
        }
        /// <summary>
        /// Get/set the Q-Value for an action UpRight from this state s.
        /// </summary>
        public double NO
        {
            get { return _values[1]; }
            set { _values[1] = value; onPropertyChanged("NO"); }
        }
        /// <summary>
        /// Get/set the Q-Value for an action Right from this state s.
        /// </summary>
        public double O
        {
            get { return _values[2]; }
            set { _values[2] = value; onPropertyChanged("O"); }
        }
        /// <summary>
        /// Get/set the Q-Value for an action DownRight from this state s.
        /// </summary>
        public double SO
        {
            get { return _values[3]; }
            set { _values[3] = value; onPropertyChanged("SO"); }
        }
        /// <summary>
        /// Get/set the Q-Value for an action Down from this state s.
        /// </summary>
        public double S
        {
            get { return _values[4]; }
            set { _values[4] = value; onPropertyChanged("S"); }
        }
        /// <summary>
        /// Get/set the Q-Value for an action DownLeft from this state s.
        /// </summary>
        public double SW
        {
            get { return _values[5]; }
            set { _values[5] = value; onPropertyChanged("SW"); }
        }
        /// <summary>
        /// Get/set the Q-Value for an action Left from this state s.
        /// </summary>
        public double W
        {
            get { return _values[6]; }
            set { _values[6] = value; onPropertyChanged("W"); }
        }
        /// <summary>
        /// Get/set the Q-Value for an action UpLeft from this state s
        /// </summary>
        public double NW
        {
            get { return _values[7]; }
            set { _values[7] = value; onPropertyChanged("NW"); }
        }

        /// <summary>
        /// Get all available values with a fixed order (as they are defined in the GridActionTypes-enumeration).
        /// </summary>
        public double[] All
        {
            // This returns a copy, so writes into the result neither change the stored values nor
            // raise notifications.
            get { return (double[])_values.Clone(); }
        }

        /// <summary>
        /// Gets the state these values belong to.
        /// </summary>
        public GridState State
        {
            get;
            // The state is set only by the constructor.
            private set;
        }
        #endregion

        #region GetEnumerator, ToString, Equals

        /// <summary>
        /// Return an enumerator allowing to iterate over all action values.
        /// </summary>
        /// <returns>An enumerator of all action values.</returns>
        public IEnumerator<double> GetEnumerator()
        {
            for (int i = 0; i < _values.Length; i++)
            {
                yield return _values[i];
            }
        }
        /// <summary>
        /// Return an enumerator allowing to iterate over all action values.
        /// </summary>
        /// <returns>An enumerator of all action values.</returns>
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Return the string representation.
        /// </summary>
        /// <returns>The string representation like "GridStateQValues[v1,v2,...,vn]".</returns>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("GridStateQValues[");
            foreach (double val in _values)
            {
                // Each value is rounded to two decimals, for example 1.2345 * 100 = 123.45, which
                // becomes 123 and then 1.23. Math.Round sends midpoints to the even neighbour.
                buffer.Append("" + (Math.Round(val * 100) / 100) + ",");
            }
            // The array is never empty while the enum has members, so this removes exactly the
            // trailing comma.
            buffer.Remove(buffer.Length - 1, 1);
            buffer.Append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Returns the hash code - points to its state, which Equals compares.
        /// </summary>
        /// <returns>The state ID's hash code.</returns>
        public override int GetHashCode()
        {
            return State.ID.GetHashCode();
        }

        /// <summary>
        /// Compares this object to an another for equality.
        /// </summary>
        /// <param name="obj">A gridvalue to compare with.</param>
        /// <returns>A boolean value indicating if this object equals the other.</returns>
        public override bool Equals(object obj)
        {
            // Equals matches on State alone (compared by ID through the implicit int conversion),
            // whereas == below also requires every stored value to match.
            return (obj is GridStateQValues) && (State == (obj as GridStateQValues).State);
        }

        /// <summary>
        /// Compares two gridstates for equality.
        /// </summary>
        /// <param name="a">A GridState.</param>
        /// <param name="b">An other GridState to compare with.</param>
        /// <returns>A boolean value indicating if both objects are equal.</returns>
        public static bool operator ==(GridStateQValues a, GridStateQValues b)
        {
            // This also returns true when both sides are null.
            if (object.ReferenceEquals(a, b))
                return true;

            // The casts to object keep these null tests from recursing into this operator.
            if ((object)a == null || (object)b == null)
                return false;

            if (a.State != b.State)
                return false;

            if (a._values.Length != b._values.Length)
                return false;

            // Values are compared exactly. NaN never equals itself, so an object holding NaN is ==
            // only to the same instance, through the reference check above.
            for (int i = 0; i < a._values.Length; i++)
            {
                if (a._values[i] != b._values[i])
                    return false;
            }

            return true;
        }

        public static bool operator !=(GridStateQValues a, GridStateQValues b)
        {
            return !(a == b);
        }
        #endregion
    }
}
