/*
 * Trains grid-world Q-values with SARSA(λ) using eligibility traces. The constructor checks its
 * inputs, clamps the rates and allocates one trace row per state. runEpisode picks a first action
 * from the policy and then repeatedly calls doStep, which acts in the environment, picks the
 * following action, computes the TD error and spreads it over every state-action pair in
 * proportion to its trace. Q-values live in a GridWorldQValues object that the caller may supply,
 * and it is updated in place. resetEpisode and resetAll zero the traces but keep the learned
 * Q-values.
 */
using RLProject1.Model;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
namespace RLProject1
{
    class SarsaForDummies
    {
        private GridWorld environment;
        private IExplorationPolicy<GridAction, double> policy;
        private GridWorldQValues _qMatrix;
        /// <summary>
        /// One row per state and one entry per grid action; each entry is the eligibility trace of
        /// that state-action pair.
        /// </summary>
        private double[][] eligibilities;
        private double alpha;
        private double gamma;
        private double lambda;
        /// <summary>
        /// Creates a fresh Q-value table sized to the environment's state count.
        /// </summary>
        public SarsaForDummies(GridWorld env, IExplorationPolicy<GridAction, double> policy, double learnRate, double discount, double traceDecay)
            : this(env, policy, new GridWorldQValues(env.StateCount), learnRate, discount, traceDecay) { }

        private Stopwatch stopWatch = new Stopwatch();

        public SarsaForDummies(GridWorld env, IExplorationPolicy<GridAction, double> policy, GridWorldQValues qVals, double learnRate, double discount, double traceDecay)
        {
            if (policy == null)
            {
                throw new ArgumentNullException("policy is null");
            }
            if (env == null)
            {
                throw new ArgumentNullException("env is null");
            }
            if (qVals == null)
            {
                throw new ArgumentNullException("qVals is null");
            }
            this._qMatrix = qVals;
            this.policy = policy;
            this.environment = env;
            this.LearningRate = learnRate;
            this.DiscountFactor = discount;
            this.TraceDecayFactor = traceDecay;
            this.init();
        }
        /// <summary>
        /// All three rates are clamped to 0, so with a learning rate of 0 doStep leaves every
        /// Q-value unchanged until LearningRate is set.
        /// </summary>
        public SarsaForDummies(GridWorld env, EpsilonGreedyForGrid policy) : this(env, policy, 0.0, 0.0, 0.0) { }
        public IExplorationPolicy<GridAction, double> Policy { get { return policy; } }
        public System.Collections.Generic.List<GridStateQValues> AllQVals { get { return new System.Collections.Generic.List<GridStateQValues>(_qMatrix); } }

        public GridWorldQValues QWorld { get { return _qMatrix; } }
        public double[][] Eligibilities { get { return eligibilities; } }

        /// <summary>
        /// Each setter clamps its value to [0, 1]; for example, 1.5 becomes 1.0 and -0.2 becomes
        /// 0.0.
        /// </summary>
        public double LearningRate { get { return alpha; } set { alpha = Math.Max(0.0, Math.Min(1.0, value)); } }
        public double DiscountFactor { get { return gamma; } set { gamma = Math.Max(0.0, Math.Min(1.0, value)); } }
        public double TraceDecayFactor { get { return lambda; } set { lambda = Math.Max(0.0, Math.Min(1.0, value)); } }
        /// <summary>
        /// Setting this replaces the current policy with a new epsilon-greedy one that uses the
        /// given epsilon.
        /// </summary>
        public double ExplorationFactor { get { return (Policy as EpsilonGreedyForGrid).Epsilon; } set { policy = new EpsilonGreedyForGrid(value); } }
        private void init()
        {
            this.eligibilities = new double[environment.StateCount][];
            for (int i = 0; i < _qMatrix.Count; i++)
            {
                this.eligibilities[i] = new double[GridWorld.ACTIONS.Length];
            }
        }
        public GridAction doStep(GridAction action)
        {
            // Read before DoAction, which moves the environment on to the next state.
            int curState = environment.State;
            GridState nextState;
            // take action
            double qv = environment.DoAction(action, out nextState);
            //choose next action
            GridAction actionNext = policy.getAction(_qMatrix[nextState].All);
            //calculate delta
            double delta = qv + (gamma * _qMatrix[nextState, actionNext]) - _qMatrix[curState, action];
            //update eligibilities
            stopWatch.Reset();
            stopWatch.Start();
            // Each iteration writes only row s of the trace array, so trace rows never overlap
            // across threads.
            Parallel.For(0, _qMatrix.Count, (s) =>
            {
                GridState state = s;
                for (int ai = 0; ai < GridWorld.ACTIONS.Length; ai++)
                {
                    GridAction a = (GridAction)ai;
                    //update eligibilities
                    if (s == curState)
                    {
                        // Replacing traces: the taken action in the current state gets 1, and that
                        // state's other actions are reset to 0.
                        this.eligibilities[s][ai] = (ai == action ? 1.0 : 0.0);
                    }
                    else
                    {
                        // Traces of all other states decay; with lambda 0.8 and gamma 0.9, a trace
                        // of 1 becomes 0.72 after one step.
                        this.eligibilities[s][ai] *= (lambda) * (gamma);
                    }
                    //TD-update
                    double newQValue = _qMatrix[state, a] + (alpha * this.eligibilities[s][ai] * delta);
                    if (newQValue != _qMatrix[state, a])
                    {
                        _qMatrix[state, a] = newQValue;
                    }
                }
            });


            stopWatch.Stop();

            // Returning the chosen next action lets the caller feed it into the following doStep,
            // keeping the update on-policy.
            return actionNext;
        }
        public GridAction runEpisode(int[] finals)
        {
            // The episode ends on reaching a final state or after int.MaxValue steps.
            return this.runEpisode(int.MaxValue, finals);
        }
        public GridAction runEpisode(int stepCount)
        {
            // With no final states, the episode ends only after stepCount steps.
            return this.runEpisode(stepCount, new int[0]);
        }
        /// <summary>
        /// The loop always runs at least one step and stops once the state is in finals or
        /// stepCount steps are done; e.g. stepCount 3 gives three steps, and 0 still gives one.
        /// </summary>
        public GridAction runEpisode(int stepCount, params int[] finals)
        {
            GridAction actionNext = policy.getAction(_qMatrix[environment.State].All);
            int i = 0;
            do
            {
                actionNext = doStep(actionNext);
            }
            while (!finals.Contains((int)environment.State) && (++i) < stepCount);
            return actionNext;
        }

        /// <summary>
        /// Zeroes every trace so that no credit carries into the next episode; Q-values are kept.
        /// </summary>
        public void resetEpisode()
        {
            this.eligibilities = new double[environment.StateCount][];
            for (int i = 0; i < _qMatrix.Count; i++)
            {
                this.eligibilities[i] = new double[GridWorld.ACTIONS.Length];
            }
        }

        /// <summary>
        /// Rebuilds the traces through init; the Q-values are not reset.
        /// </summary>
        public void resetAll()
        {
            this.init();
        }
    }
}
