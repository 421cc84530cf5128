/*
 * Carries a read-only progress snapshot as event data. The constructor fixes a count, a total, a
 * table name and a completion flag, and the properties only return them.
 */
using System;


namespace clHttpControl
{
    public partial class EventHandler : EventArgs
    {
        private int _count;
        private int _total;
        private string _tableName;
        private bool _isComplete;

        /// <summary>
        /// Nothing ties count to total, so a count above total, or a total of zero, reaches
        /// handlers unchanged.
        /// </summary>
        public EventHandler(int count, int total, string tableName, bool isComplete)
        {
            _count = count;
            _total = total;
            _tableName = tableName;
            _isComplete = isComplete;
        }

        public int Count
        {
            get
            {
                return _count;
            }
        }

        public int Total
        {
            get
            {
                return _total;
            }
        }

        public string TableName
        {
            get
            {
                return _tableName;
            }
        }

        public bool IsComplete
        {
            get
            {
                return _isComplete;
            }
        }
    }
}
