using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace RLProject1.ViewModel
{
    class MainWindowViewModel : ViewModelBase
    {     
        /// <summary>
        /// The world instance providing environment for the agent and supplying
        /// actions and resulting rewards.
        /// </summary>
        private Model.GridWorld _world;
        private SarsaForDummies _sarsa;
        /// <summary>
        /// This is the action the next single step carries out. Every step command and the reset
        /// replace it with the action to use next.
        /// </summary>
        private Model.GridAction action;

        private GridViewModel gvm;

        // Commands for binding to ui stuff
        private RelayCommand _doStepCommand;
        private RelayCommand _singleStepCommand;
        private RelayCommand _toStartCommand;

        /// <summary>
        /// Constructing a MainWindowViewModel containing an agent itself as
        /// a viewmodel.
        /// </summary>
        public MainWindowViewModel()
        {
            // initWorld must run first, because it creates _sarsa, whose AllQVals and
            // Eligibilities the grid is built from.
            initWorld();
            // The 10 rows match the default 10x10 GridWorld, so 100 states give 10 columns.
            gvm = new GridViewModel(_sarsa.AllQVals, 10, _sarsa.Eligibilities);
            ViewModels.Add(gvm);
        }

        #region Bindable Properties

        public double Gamma
        {
            get { return _sarsa.DiscountFactor; }
            // These setters forward to _sarsa without any range check here.
            set { _sarsa.DiscountFactor = value; OnPropertyChanged("Gamma"); }
        }
        public double Epsilon
        {
            get { return _sarsa.ExplorationFactor; }
            set { _sarsa.ExplorationFactor = value; OnPropertyChanged("Epsilon"); }
        }
        public double Alpha
        {
            get { return _sarsa.LearningRate; }
            set { _sarsa.LearningRate = value; OnPropertyChanged("Alpha"); }
        }
        public double Lambda
        {
            get { return _sarsa.TraceDecayFactor; }
            set { _sarsa.TraceDecayFactor = value; OnPropertyChanged("Lambda"); }
        }

        #endregion

        /// <summary>
        /// Create the world, an agent and a q-value function.
        /// </summary>
        private void initWorld()
        {
            _world = new Model.GridWorld();
            // Moving east out of state 43 (row 4, column 3) yields 100 instead of the default -1.
            _world[43, Model.GridAction.EAST] = 100;
            _sarsa = new SarsaForDummies(_world,
                new Model.EpsilonGreedyForGrid(0.1),
                0.5d, 0.8d, 0.8d);
            // The first action is chosen up front so that a single step already has one to carry
            // out.
            action = _sarsa.Policy.getAction(_sarsa.QWorld[_world.State].All);
        }

        /// <summary>
        /// Gets the collection of viewmodels this object consists of.
        /// </summary>
        public ObservableCollection<ViewModelBase> ViewModels
        {
            get
            {
                // Created on first access, so the constructor can add to it.
                if (_viewModels == null)
                {
                    _viewModels = new ObservableCollection<ViewModelBase>();
                }
                return _viewModels;
            }
        }
        private ObservableCollection<ViewModelBase> _viewModels;


        #region AgentPosition properties
        private int _row;
        private int _col;

        /// <summary>
        /// Gets the Row the agent is currently located at.
        /// </summary>
        public int AgentRow
        {
            get { return _row; }
            // The setter is private, so the position changes only through evalAgentPos, which runs
            // after each step and after a reset.
            private set { _row = value; OnPropertyChanged("AgentRow"); }
        }
        /// <summary>
        /// Gets the Col the agent is currently located at.
        /// </summary>
        public int AgentCol
        {
            get { return _col; }
            private set { _col = value; OnPropertyChanged("AgentCol"); }
        }
        #endregion

        #region Both Doing-Step-Methods
        /// <summary>
        /// Implements an ICommand which calls doStepExecute() when Execute() is called.
        /// Stores the instance to avoid unnecessary allocation.
        /// </summary>
        public ICommand DoStepCommand
        {
            get
            {
                if (_doStepCommand == null)
                {
                    _doStepCommand = new RelayCommand(
                        param => this.doStepExecute(),
                        param => this.doStepCanExecute() );
                }
                return _doStepCommand;
            }
        }

        /// <summary>
        /// Make a single step
        /// </summary>
        public ICommand DoSingleStepCommand
        {
            get
            {
                if (_singleStepCommand == null)
                {
                    _singleStepCommand = new RelayCommand(
                        param => this.doSingleStepExecute(),
                        param => this.doStepCanExecute());
                }
                return _singleStepCommand;
            }
        }

        public ICommand ToStartCommand
        {
            get
            {
                if (_toStartCommand == null)
                {
                    _toStartCommand = new RelayCommand(
                        param => this.toStartExecute(),
                        param => this.doStepCanExecute());
                }
                return _toStartCommand;
            }
        }

        #endregion

        #region Implementation of Execute/CanExecute for all defined commands.
        /// <summary>
        /// Carry out the next step - so far no use for the parameter
        /// </summary>
        private void doStepExecute()
        {
            // The returned action is kept, so a following single step continues from where the
            // episode stopped.
            action = _sarsa.runEpisode(20, 44);
            evalAgentPos();
        }
        private void doSingleStepExecute()
        {
            action = _sarsa.doStep(action);
            evalAgentPos();
        }

        private void toStartExecute()
        {
            // The reset order matters. The state goes back to 0 before the next action is picked,
            // so that action comes from the start cell's values. After that, arrows are hidden and
            // the traces are pushed to the view.
            _world.State = 0;
            _sarsa.resetEpisode();
            evalAgentPos();
            action = _sarsa.Policy.getAction(_sarsa.QWorld[_world.State].All);
            // Only GridViewModel entries are updated; other view models in the collection are
            // skipped.
            foreach (ViewModelBase vmb in ViewModels)
            {
                GridViewModel gvm = vmb as GridViewModel;
                if (gvm != null)
                {
                    gvm.hideArrows();
                    // The current Eligibilities are passed again so the view shows the traces as
                    // they stand after resetEpisode.
                    gvm.setEligibilities(_sarsa.Eligibilities);
                }
            }
            
        }

        /// <summary>
        /// All three commands share this predicate, so their controls stay enabled.
        /// </summary>
        private bool doStepCanExecute()
        {
            // The world provides an endless cycle, so this simple implementation must do for now.
            return true;
        }
        #endregion

        /// <summary>
        /// Evaluate the agent's position after a step as corresponding row/col
        /// indices.
        /// </summary>
        private void evalAgentPos()
        {
            // Row and column derive from the world width; state 43 becomes row 4, column 3.
            AgentRow = _world.getRowIdx(_world.State);
            AgentCol = _world.getColIdx(_world.State);
        }
    }
}
