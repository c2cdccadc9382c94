/*
 * Immutable payload for one point as X and Y doubles, set by the constructor. No range or unit is
 * checked.
 */
using System;

namespace Gaia.ExtenderHelper
{
    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
        private readonly double x;
        public double X { get { return x;} }

        private readonly double y;
        public double Y { get { return y; } }
    }
}
