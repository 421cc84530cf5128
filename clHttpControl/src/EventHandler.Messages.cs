/*
 * Event arguments carrying up to five free-form message strings to the import delegates' handlers.
 */
using System;
namespace clHttpControl
{
    public partial class EventHandler : EventArgs
    {
        public string msg { get; set; }
        public string msg1 { get; set; }
        public string msg2 { get; set; }
        public string msg3 { get; set; }
        public string msg4 { get; set; }
    }
}
