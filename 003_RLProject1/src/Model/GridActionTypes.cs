/*
 * Eight grid action values; by declaration order, N is 0 and NW is 7.
 */
namespace RLProject1.Model {
    public enum GridActionTypes {
        N,
        NO,
        O,
        SO,
        S,
        SW,
        W,
        NW
    }
}
