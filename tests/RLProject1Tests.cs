/*
 * Tests the grid-world learning program at three levels: the main window view model's commands and
 * clamped parameters, the GridWorld's moves and rewards, and the SarsaForDummies updates, traces
 * and episode limits, along with how GridViewModel lays out Q values. View-model tests read cells
 * through the one GridViewModel the window holds. Model tests build a GridWorld, set its State
 * directly and use an EpsilonGreedyForGrid with epsilon 0, so each chosen action is the highest
 * estimate. Each test creates its own objects and shares no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RLProject1;
using RLProject1.Model;
using RLProject1.ViewModel;
using Xunit;

namespace Tests
{
    public class RLProject1Tests
    {
        /// <summary>
        /// Flattens the grid into one sequence in row order; Single() makes any test that uses it
        /// fail unless the window holds exactly one view model.
        /// </summary>
        static IEnumerable<GridFieldViewModel> Cells(MainWindowViewModel vm)
        {
            var grid = (GridViewModel)vm.ViewModels.Single();
            return grid.QValuesRows.SelectMany(row => row.GFVM_Row);
        }

        [Fact]
        public void AnEpisodeMovesTheAgentAndChangesQValues()
        {
            var vm = new MainWindowViewModel();
            vm.Epsilon = 0;
            // Before any step, no cell shows an arrow.
            Assert.All(Cells(vm), cell => Assert.False(cell.ShowArrow));

            vm.DoStepCommand.Execute(null);

            // After one episode the agent is no longer on the start cell (0, 0).
            Assert.NotEqual(Tuple.Create(0, 0), Tuple.Create(vm.AgentRow, vm.AgentCol));
            var changed = Cells(vm).Where(cell => cell.QValues.Any(q => q != 0)).ToList();
            Assert.NotEmpty(changed);
            Assert.All(changed, cell => Assert.True(cell.ShowArrow));
            var start = Cells(vm).First();
            double[] all = start.QValues.All;
            // The arrow turns 45 degrees per action index, clockwise from north, toward the first
            // largest Q value; a maximum at index 2 (EAST) gives 90.
            Assert.Equal(45.0 * Array.IndexOf(all, all.Max()), start.ArrowAngle);
        }

        [Fact]
        public void ASingleStepMovesTheAgentByOneCellAtMost()
        {
            var vm = new MainWindowViewModel();
            bool moved = false;
            // Thirty single steps. Each may move at most one cell per axis and must stay on the 10
            // by 10 grid, and at least one must actually move, since a move against an edge can
            // leave the agent where it is.
            for (int i = 0; i < 30; i++)
            {
                int row = vm.AgentRow, col = vm.AgentCol;
                vm.DoSingleStepCommand.Execute(null);
                Assert.InRange(vm.AgentRow - row, -1, 1);
                Assert.InRange(vm.AgentCol - col, -1, 1);
                Assert.InRange(vm.AgentRow, 0, 9);
                Assert.InRange(vm.AgentCol, 0, 9);
                moved |= vm.AgentRow != row || vm.AgentCol != col;
            }
            Assert.True(moved);
        }

        [Fact]
        public void BackToTheStartPutsTheAgentAtTheStartAndHidesEveryArrow()
        {
            var vm = new MainWindowViewModel();
            vm.Epsilon = 0;
            vm.DoStepCommand.Execute(null);
            // Checks that the episode left some arrows and positive traces, so the reset below has
            // something to clear.
            Assert.Contains(Cells(vm), cell => cell.ShowArrow && cell.Eligibility > 0);

            vm.ToStartCommand.Execute(null);

            Assert.Equal(0, vm.AgentRow);
            Assert.Equal(0, vm.AgentCol);
            Assert.All(Cells(vm), cell => Assert.False(cell.ShowArrow));
            Assert.All(Cells(vm), cell => Assert.Equal(0.0, cell.Eligibility));
        }

        [Fact]
        public void ParametersReadBackClampedAndAreAnnounced()
        {
            var vm = new MainWindowViewModel();
            var announced = new List<string>();
            vm.PropertyChanged += (sender, e) => announced.Add(e.PropertyName);

            // Each value is outside [0, 1] and reads back clamped to the nearer bound.
            vm.Alpha = 1.5;
            vm.Gamma = -0.2;
            vm.Epsilon = 2;
            vm.Lambda = -1;

            Assert.Equal(1.0, vm.Alpha);
            Assert.Equal(0.0, vm.Gamma);
            Assert.Equal(1.0, vm.Epsilon);
            Assert.Equal(0.0, vm.Lambda);
            // Each setter raises exactly one PropertyChanged, in the order the setters ran.
            Assert.Equal(new[] { "Alpha", "Gamma", "Epsilon", "Lambda" }, announced);
        }

        [Fact]
        public void AMoveAgainstAnEdgeKeepsTheStateAndStillPaysItsCost()
        {
            var world = new GridWorld();
            // States are row * 10 + column. Each pair puts a border state with an action that
            // would leave the grid: corners 0 and 99, top-row 5 and 9, right-edge 49, bottom-row
            // 95 and left-edge 40.
            var walls = new[]
            {
                Tuple.Create(0, GridAction.NORTH), Tuple.Create(0, GridAction.NORTHWEST), Tuple.Create(0, GridAction.WEST),
                Tuple.Create(5, GridAction.NORTHEAST), Tuple.Create(9, GridAction.EAST), Tuple.Create(49, GridAction.SOUTHEAST),
                Tuple.Create(99, GridAction.SOUTH), Tuple.Create(95, GridAction.SOUTHWEST), Tuple.Create(40, GridAction.SOUTHWEST),
            };
            foreach (var wall in walls)
            {
                world.State = wall.Item1;
                GridState next;
                double cost = world.DoAction(wall.Item2, out next);
                Assert.Equal(wall.Item1, (int)next);
                Assert.Equal(wall.Item1, (int)world.State);
                // Even action indices are straight moves costing -1; odd ones are diagonals
                // costing -√2, so NORTHEAST (1) gives about -1.414, compared to 10 decimals.
                Assert.Equal((int)wall.Item2 % 2 == 0 ? -1.0 : -Math.Sqrt(2.0), cost, 10);
            }
        }

        [Fact]
        public void MovesFrom43ReachTheirNeighboursAndEastPaysTheReward()
        {
            var world = new GridWorld();
            world[43, GridAction.EAST] = 100;
            // Neighbours of 43 (row 4, column 3) in ACTIONS order, clockwise from north: north is
            // 43 - 10 = 33, east is 44, south is 53, west is 42.
            var expected = new[] { 33, 34, 44, 54, 53, 52, 42, 32 };
            for (int a = 0; a < GridWorld.ACTIONS.Length; a++)
            {
                world.State = 43;
                GridState next;
                double reward = world.DoAction(GridWorld.ACTIONS[a], out next);
                Assert.Equal(expected[a], (int)next);
                Assert.Equal(a == 2 ? 100.0 : a % 2 == 0 ? -1.0 : -Math.Sqrt(2.0), reward, 10);
            }
            // The reward belongs to the pair (43, EAST) only; EAST from 44 still pays the plain
            // cost.
            world.State = 44;
            GridState back;
            Assert.Equal(-1.0, world.DoAction(GridAction.EAST, out back));
        }

        [Fact]
        public void SarsaStepsUpdateQValuesAndTracesByTheRule()
        {
            var world = new GridWorld();
            world[43, GridAction.EAST] = 100;
            world.State = 42;
            // 0.5 is the step size and the two 0.8 values are the discount and the trace decay, as
            // the expected numbers below use them.
            var sarsa = new SarsaForDummies(world, new EpsilonGreedyForGrid(0), 0.5, 0.8, 0.8);
            // Makes SOUTH the greedy choice in 44 and supplies the bootstrap term of the second
            // update.
            sarsa.QWorld[44, GridAction.SOUTH] = 10;

            // doStep performs the given action and returns the next one. In 43 every estimate is
            // 0, so the first, NORTH, wins the tie; Q(42, EAST) becomes 0.5 * (-1) * 1 = -0.5.
            Assert.Equal(GridAction.NORTH, sarsa.doStep(GridAction.EAST));
            Assert.Equal(-0.5, sarsa.QWorld[42, GridAction.EAST], 10);

            // delta = 100 + 0.8 * Q(44, S) - Q(43, O) = 108; the trace of (42, O) decays to 0.8 * 0.8.
            Assert.Equal(GridAction.SOUTH, sarsa.doStep(GridAction.EAST));
            Assert.Equal(44, (int)world.State);
            // The pair just taken gets trace 1.
            Assert.Equal(1.0, sarsa.Eligibilities[43][2], 10);
            Assert.Equal(0.64, sarsa.Eligibilities[42][2], 10);
            // 0 + 0.5 * 1 * 108 = 54.
            Assert.Equal(54.0, sarsa.QWorld[43, GridAction.EAST], 10);
            Assert.Equal(-0.5 + 0.5 * 0.64 * 108, sarsa.QWorld[42, GridAction.EAST], 10);
            // Other actions of 43 carry no trace.
            Assert.Equal(0.0, sarsa.Eligibilities[43][0]);
        }

        [Fact]
        public void AnEpisodeStopsAtAFinalStateOrAfterItsSteps()
        {
            var world = new GridWorld();
            world.State = 41;
            var sarsa = new SarsaForDummies(world, new EpsilonGreedyForGrid(0), 0.5, 0.8, 0.8);
            // EAST is the best action from 41 to 48, so the greedy agent walks east along row 4.
            for (int s = 41; s < 49; s++)
            {
                sarsa.QWorld[s, GridAction.EAST] = 50;
            }

            // Stops on reaching the final state 44, three steps in and well before the 20-step
            // limit.
            sarsa.runEpisode(20, 44);
            Assert.Equal(44, (int)world.State);

            // With no final state given, the episode ends after two steps, moving from 44 to 46.
            sarsa.runEpisode(2);
            Assert.Equal(46, (int)world.State);
        }

        [Fact]
        public void EpsilonGreedyWithEpsilonZeroPicksTheHighestEstimate()
        {
            var policy = new EpsilonGreedyForGrid(0);
            // The eight estimates come in ACTIONS order; 7 ties at indices 2 and 5, and the
            // earlier one, EAST, wins.
            Assert.Equal(GridAction.EAST, policy.getAction(0, 1, 7, 3, -2, 7, 0, 0));
            Assert.Equal(GridAction.NORTHWEST, policy.getAction(-3, -2, -2, -2, -2, -2, -2, -1));
        }

        [Fact]
        public void TheGridViewModelLaysValuesOutRowByRow()
        {
            var values = new GridWorldQValues(100);
            var grid = new GridViewModel(values, 10);
            Assert.Equal(10, grid.QValuesRows.Count);
            Assert.All(grid.QValuesRows, row => Assert.Equal(10, row.GFVM_Row.Count));
            // The cell at row 4, column 3 holds the same object as values[43], since 4 * 10 + 3 =
            // 43.
            Assert.Same(values[43], grid.QValuesRows[4].GFVM_Row[3].QValues);

            var uneven = new GridViewModel(new GridWorldQValues(23), 5);
            // With 23 values and 5 requested, ColumnCount reads back 4.
            Assert.Equal(4, uneven.ColumnCount);
            // Cells index row * ColumnCount + column: 4 * 4 + 3 = 19.
            Assert.Equal(19, uneven.QValuesRows[4].GFVM_Row[3].QValues.State.ID);
        }
    }
}
