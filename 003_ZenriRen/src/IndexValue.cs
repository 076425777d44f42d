/*
 * Holds an optional integer index and optional double value, with a separately settable presence
 * flag.
 */
using System;

namespace ZenriRen
{
    public class IndexValue
    { 
        /// <summary>
        /// Stored on its own, not derived from whether Index or Value is null.
        /// </summary>
        public bool HasValue
        {
            get;
            set;
        }

        public  int? Index
        {
            get;
            set;
        }

        public double? Value
        {
            get;
            set;
        }
    }
}
