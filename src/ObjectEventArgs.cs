/*
 * Wraps a single object of any type, set once by the constructor.
 */
using System;

namespace Gaia.ExtenderHelper
{
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object o)
        {
            this.o = o;
        }
        private readonly object o;
        public object Object { get { return o; } }
    }
}
