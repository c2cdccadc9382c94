/*
 * Immutable event payload for a rectangle given by two corners, (X0, Y0) and (X1, Y1), plus an SRS
 * string. Every value is set once in the constructor and exposed read-only.
 */
using System;

namespace Gaia.ExtenderHelper
{
    public class BBoxEventArgs : EventArgs
    {
        /// <summary>
        /// The corners are stored exactly as passed. Nothing orders them, so X0 may be larger than
        /// X1.
        /// </summary>
        public BBoxEventArgs(double x0, double y0, double x1, double y1, string srs)
        {
            this.x0  = x0;
            this.y0  = y0;
            this.x1  = x1;
            this.y1  = y1;
            this.srs = srs;
        }
        private readonly double x0;
        public double X0 { get { return x0; } }

        private readonly double y0;
        public double Y0 { get { return y0; } }

        private readonly double x1;
        public double X1 { get { return x1; } }

        private readonly double y1;
        public double Y1 { get { return y1; } }

        private readonly string srs;
        public string SRS { get { return srs; } }
    }
}
