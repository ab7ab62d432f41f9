/*
 * Stores a value for each state-action pair in a dictionary keyed by a private struct. Reading an
 * unset pair yields 0.0, and writes are clamped into the range 0 to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RLProject1.Model {
    class Policy<S, A> where S : IState where A : IAction {
        struct SATupel {
            public S state;
            public A action;

            public override bool Equals(object obj) {
                if (obj is SATupel) {
                    SATupel other = (SATupel)obj;
                    return state.Equals(other.state) && action.Equals(other.action);
                }
                return false;
            }

            /// <summary>
            /// XOR combines the two hashes; Equals decides actual key identity, so collisions only
            /// cost lookup speed.
            /// </summary>
            public override int GetHashCode() {
                return state.GetHashCode() ^ action.GetHashCode();
            }

            public override string ToString() {
                return "SATupel[" + state + "," + action + "]";
            }
        }

        private Dictionary<SATupel, double> pVals;

        public Policy() {
            pVals = new Dictionary<SATupel, double>();
        }

        public double this[S state, A action] {
            get {
                double value = 0.0;
                try {
                    // A missing key throws KeyNotFoundException, which is caught and turned into
                    // 0.0.
                    value = pVals[new SATupel { state = state, action = action }];
                }
                catch (KeyNotFoundException) {
                    return 0.0;
                }
                return value;
            }
            set {
                // Clamp example: 1.3 stores 1.0, -0.2 stores 0.0, and 0.4 stays 0.4.
                double realValue = Math.Max(0.0, Math.Min(1.0, value));
                pVals[new SATupel { state = state, action = action }] = realValue;
            }
        }
    }
}
