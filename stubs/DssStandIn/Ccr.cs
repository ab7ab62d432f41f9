// Stand-in for the CCR (Microsoft.Ccr.Core) of Microsoft Robotics Developer Studio: ports are plain
// queues; nothing is dispatched, a receiver takes the next message itself.
using System;
using System.Collections.Generic;

namespace Microsoft.Ccr.Core
{
    /// <summary>
    /// A port of any item type.
    /// </summary>
    public interface IPort
    {
        void PostUnknownType(object item);

        bool Test(out object item);
    }

    /// <summary>
    /// A queue of items of one type.
    /// </summary>
    public class Port<T> : IPort
    {
        private readonly Queue<T> _items = new Queue<T>();

        public void Post(T item)
        {
            lock (_items)
            {
                _items.Enqueue(item);
            }
        }

        /// <summary>
        /// Takes the next item; false when the port is empty.
        /// </summary>
        public bool Test(out T item)
        {
            lock (_items)
            {
                bool found = _items.Count > 0;
                item = found ? _items.Dequeue() : default(T);
                return found;
            }
        }

        void IPort.PostUnknownType(object item)
        {
            Post((T)item);
        }

        bool IPort.Test(out object item)
        {
            T typed;
            bool found = Test(out typed);
            item = typed;
            return found;
        }
    }

    /// <summary>
    /// One port per type; a message goes into the port of its type.
    /// </summary>
    public abstract class PortSet : IPort
    {
        private readonly Type[] _types;
        private readonly IPort[] _ports;

        protected PortSet(params Type[] types)
        {
            _types = types;
            _ports = new IPort[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                _ports[i] = (IPort)Activator.CreateInstance(typeof(Port<>).MakeGenericType(types[i]));
            }
        }

        /// <summary>
        /// Posts the item into the port of its type; a type that the set does not hold throws.
        /// </summary>
        public void Post(object item)
        {
            PostUnknownType(item);
        }

        public void PostUnknownType(object item)
        {
            int index = item == null ? -1 : Array.IndexOf(_types, item.GetType());
            if (index < 0)
            {
                index = Array.FindIndex(_types, t => t.IsInstanceOfType(item));
            }
            if (index < 0)
            {
                throw new ArgumentException("The port set holds no port for " + (item == null ? "null" : item.GetType().FullName) + ".");
            }
            _ports[index].PostUnknownType(item);
        }

        /// <summary>
        /// Takes the next message of whichever type, the ports in order.
        /// </summary>
        public bool Test(out object item)
        {
            foreach (IPort port in _ports)
            {
                if (port.Test(out item))
                {
                    return true;
                }
            }
            item = null;
            return false;
        }
    }

    public class PortSet<T0, T1> : PortSet
    {
        public PortSet()
            : base(typeof(T0), typeof(T1))
        {
        }

        public static implicit operator Choice(PortSet<T0, T1> portSet)
        {
            return new Choice(portSet);
        }
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6> : PortSet
    {
        public PortSet()
            : base(typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6))
        {
        }
    }

    public class PortSet<T0, T1, T2, T3, T4, T5, T6, T7, T8> : PortSet
    {
        public PortSet()
            : base(typeof(T0), typeof(T1), typeof(T2), typeof(T3), typeof(T4), typeof(T5), typeof(T6), typeof(T7), typeof(T8))
        {
        }
    }

    /// <summary>
    /// Waits on one of the answers of a port set, success or failure.
    /// </summary>
    public class Choice
    {
        private readonly PortSet _portSet;

        public Choice(PortSet portSet)
        {
            _portSet = portSet;
        }

        /// <summary>
        /// Takes the answer that arrived, whichever its type; false when none has.
        /// </summary>
        public bool Test(out object item)
        {
            return _portSet.Test(out item);
        }
    }
}
