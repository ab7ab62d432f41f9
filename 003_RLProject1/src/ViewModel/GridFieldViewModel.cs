using System.Linq;
using RLProject1.Model;

namespace RLProject1.ViewModel
{
    /// <summary>
    /// One cell of the grid: its state's Q-values, its eligibility and an arrow toward its best
    /// action, shown once its values change until hideArrows.
    /// </summary>
    class GridFieldViewModel : ViewModelBase
    {
        private double[][] eTraces;
        private bool showArrow;

        /// <summary>
        /// eTraces may be null; the cell then shows no eligibility.
        /// </summary>
        public GridFieldViewModel(GridStateQValues qValues, double[][] eTraces)
        {
            QValues = qValues;
            this.eTraces = eTraces;
            QValues.PropertyChanged += (sender, e) =>
            {
                ShowArrow = true;
                OnPropertyChanged("ArrowAngle");
                OnPropertyChanged("Eligibility");
            };
        }

        /// <summary>
        /// Gets the Q-values of this cell's state.
        /// </summary>
        public GridStateQValues QValues { get; private set; }

        /// <summary>
        /// Gets the highest eligibility trace of this cell's state.
        /// </summary>
        public double Eligibility
        {
            get { return eTraces == null ? 0.0 : eTraces[QValues.State.ID].Max(); }
        }

        /// <summary>
        /// Gets the arrow's angle in degrees, clockwise from north toward the best action.
        /// </summary>
        public double ArrowAngle
        {
            get
            {
                double[] all = QValues.All;
                return 45.0 * System.Array.IndexOf(all, all.Max());
            }
        }

        public bool ShowArrow
        {
            get { return showArrow; }
            set { showArrow = value; OnPropertyChanged("ShowArrow"); }
        }

        internal void setETraces(double[][] eTraces)
        {
            this.eTraces = eTraces;
            OnPropertyChanged("Eligibility");
        }
    }
}
