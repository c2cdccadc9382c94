/*
 * Immutable payload holding a file name and an optional title, both set only through a
 * constructor.
 */
using System;

namespace Gaia.ExtenderHelper
{
    public class FileNameEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves Title null. Use the two-argument overload when handlers need a title.
        /// </summary>
        public FileNameEventArgs(string filename)
        {
            this.filename = filename;
        }

        public FileNameEventArgs(string filename, string title)
        {
            this.filename = filename;
            this.title    = title;
        }

        private readonly string filename;
        public string Filename { get { return filename; } }

        private readonly string title;
        public string Title { get { return title; } }
    }
}
