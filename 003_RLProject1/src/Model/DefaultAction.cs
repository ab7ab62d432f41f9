/*
 * Wraps an integer action ID as an IAction value that converts implicitly to and from int.
 */
namespace RLProject1.Model
{
    public struct DefaultAction : IAction
    {
        public int ID;
        public DefaultAction(int id)
        {
            this.ID = id;
        }
        public static implicit operator int(DefaultAction a)
        {
            return a.ID;
        }
        public static implicit operator DefaultAction(int i)
        {
            return new DefaultAction(i);
        }
    }
}
