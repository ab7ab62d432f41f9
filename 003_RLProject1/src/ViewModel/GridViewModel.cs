using System;
using System.Collections.Generic;
using System.Linq;
using RLProject1.Model;
using System.Collections.ObjectModel;

namespace RLProject1.ViewModel
{
    class GridViewModel : ViewModelBase
    {
        /// <summary>
        /// Constructs a grid view model from a given collection of gridvalues (each corresponding 
        /// to one world state) and a rowcount.
        /// </summary>
        /// <param name="values">An n-1-dim array of GridStateQValues.</param>
        /// <param name="rowCount">The number of rows this collection should have.</param>
        public GridViewModel(IList<GridStateQValues> values, int rowCount) : this(values, rowCount, null)
        { /* no further action here */ }

        /// <summary>
        /// eTraces may be null, and the shorter constructor passes null. It is handed unchanged to
        /// every field view model.
        /// </summary>
        public GridViewModel(IList<GridStateQValues> values, int rowCount, double[][] eTraces)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values collection is null");
            }
            QValuesRows = new ObservableCollection<GridFieldViewModelRow>();
            RowCount = rowCount;
            // This is integer division. For example, 100 values and 10 rows give 10 columns. With
            // 23 values and 5 rows it gives 4 columns, so values 20 to 22 get no cell. A rowCount
            // of 0 throws DivideByZeroException.
            ColumnCount = values.Count / rowCount;
            for (int row = 0; row < rowCount; row++)
            {
                ObservableCollection<GridFieldViewModel> newRow = new ObservableCollection<GridFieldViewModel>();
                for (int col = 0; col < ColumnCount; col++)
                {
                    // The indexing is row-major, like GridWorld's getRowIdx and getColIdx. With 10
                    // columns, index 43 sits in row 4, column 3.
                    int idx = row * ColumnCount + col;
                    if (idx >= values.Count)
                    {
                        break;
                    }
                    GridStateQValues sqv = values[idx];
                    // The shared GridStateQValues instance is passed rather than a snapshot, so
                    // later value changes on it are visible to the field.
                    newRow.Add(new GridFieldViewModel(sqv, eTraces));
                }
                QValuesRows.Add(new GridFieldViewModelRow(newRow));
            }
        }

        /// <summary>
        /// Gets the collection of GridFieldViewModel-rows this viewmodel is
        /// bound to.
        /// </summary>
        public ObservableCollection<GridFieldViewModelRow> QValuesRows
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the number of rows this collection should have.
        /// </summary>
        public int RowCount { get; private set; }

        /// <summary>
        /// Gets the number of columns resulting from (#values / RowCount).
        /// </summary>
        public int ColumnCount { get; private set; }

        /// <summary>
        /// Hide all arrows.
        /// </summary>
        internal void hideArrows()
        {
            foreach (GridFieldViewModelRow row in QValuesRows)
            {
                row.hideArrows();                
            }
        }

        /// <summary>
        /// Every field receives the whole eTraces array, not a per-cell slice.
        /// </summary>
        internal void setEligibilities(double[][] eTraces)
        {
            foreach (GridFieldViewModelRow row in QValuesRows)
            {
                row.setEligibilities(eTraces);
            }
        }

        #region embedded class for handling the rows
        /// <summary>
        /// This wraps one row's fields, so the view can bind to a list of rows that each carry
        /// their own collection.
        /// </summary>
        public class GridFieldViewModelRow
        {
            public ObservableCollection<GridFieldViewModel> GFVM_Row
            {
                get;
                private set;
            }

            public GridFieldViewModelRow(ObservableCollection<GridFieldViewModel> row)
            {
                if (row == null)
                {
                    throw new ArgumentNullException("row collection is null");
                }
                GFVM_Row = row;
            }

            internal void hideArrows()
            {
                foreach (GridFieldViewModel gfvm in GFVM_Row)
                {
                    gfvm.ShowArrow = false;
                }
            }

            internal void setEligibilities(double[][] eTraces)
            {
                foreach (GridFieldViewModel gfvm in GFVM_Row)
                {
                    gfvm.setETraces(eTraces);
                }
            }
        }
        #endregion
    }
}
