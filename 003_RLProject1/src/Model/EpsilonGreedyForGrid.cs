using System;

namespace RLProject1.Model
{
    /// <summary>
    /// Picks a random grid action with probability Epsilon, else the action of the highest
    /// estimate (the first one on a tie).
    /// </summary>
    public class EpsilonGreedyForGrid : IExplorationPolicy<GridAction, double>
    {
        private static readonly Random random = new Random();
        private double epsilon;

        public EpsilonGreedyForGrid(double epsilon)
        {
            Epsilon = epsilon;
        }

        /// <summary>
        /// The probability of a random action, clamped into [0, 1].
        /// </summary>
        public double Epsilon
        {
            get { return epsilon; }
            set { epsilon = Math.Max(0.0, Math.Min(1.0, value)); }
        }

        public GridAction getAction(params double[] estimates)
        {
            if (random.NextDouble() < epsilon)
            {
                return (GridAction)random.Next(estimates.Length);
            }
            int best = 0;
            for (int i = 1; i < estimates.Length; i++)
            {
                if (estimates[i] > estimates[best])
                {
                    best = i;
                }
            }
            return (GridAction)best;
        }
    }
}
