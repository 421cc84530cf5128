/*
 * Carries a batch step's outcome: an error flag and message, a clsBatchXML list, the GeneralAJ
 * flag, a WofangJH string and a ShenQingListFiles reference, each behind a get/set property that
 * stores the value as given.
 */
#region

using System.Collections.Generic;
using Model;

#endregion

namespace TALSALIA.BATCH
{
    public class JuanInfo
    {
        /// <summary>
        /// Starts false with an empty message; HasError and ErrorInfo are set independently.
        /// </summary>
        private bool hasError = false;
        private string errorInfo = "";
        /// <summary>
        /// Starts as an empty list, not null, unless the setter replaces it.
        /// </summary>
        private List<clsBatchXML> batchxmlList = new List<clsBatchXML>();
        private bool generalAJ = false;
        /// <summary>
        /// wofangJH and sqlf stay null until assigned.
        /// </summary>
        private string wofangJH;
        private ShenQingListFiles sqlf;

        /// <summary>
        /// 一案一分判断
        /// </summary>
        public bool GeneralAJ
        {
            get { return generalAJ; }
            set { generalAJ = value; }
        }
        public List<clsBatchXML> BatchXmlList
        {
            get { return batchxmlList; }
            set { batchxmlList = value; }
        }

        public string ErrorInfo
        {
            get { return errorInfo; }
            set { errorInfo = value; }
        }

        public bool HasError
        {
            get { return hasError; }
            set { hasError = value; }
        }

        public ShenQingListFiles ApplicationFiles
        {
            get { return sqlf; }
            set { sqlf = value; }
        }

        public string WofangJH
        {
            get { return wofangJH; }
            set { wofangJH = value; }
        }
    }
}
