/*
 * Carries a search result through an event. The constructor stores whatever object it receives,
 * and DataList returns that same reference.
 */
namespace Customerinfo.SearchEngine
{

    using System;
    using System.Runtime.CompilerServices;
    
    
    public partial class DataEventArgs : EventArgs
    {
        
        /// <summary>
        /// Set only in the constructor; it may be null.
        /// </summary>
        private readonly object dataList;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataEventArgs(object dataList)
        {
            this.dataList = dataList;
        }
        
        public object DataList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dataList;
            }
        }
    }
}
