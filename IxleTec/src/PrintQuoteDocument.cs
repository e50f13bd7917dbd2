/*
 * Extends PrintDocument so print handlers can reach the quote's Job and the PrintJobDialog passed
 * at construction. Job and JobDialog are read-only once built. PageNumber is a read-write counter
 * kept alongside them.
 */
using System.Drawing.Printing;
using System.Data.Common;
using System.Windows.Forms;

using IxleTec.Models;

namespace IxleTec
{
    class PrintQuoteDocument : PrintDocument
    {
        #region Contructor
        public PrintQuoteDocument(Job job, PrintJobDialog dialog)
        {
            _job = job;
            _dialog = dialog;
        }
        #endregion

        #region Members
        /// <summary>
        /// Starts at 0 as an int default; in this class only the PageNumber setter changes it.
        /// </summary>
        private int pageNumber;
        public int PageNumber
        {
            get { return pageNumber; }
            set { pageNumber = value; }
        }

        private Job _job;
        public Job Job
        {
            get { return _job; }
        }

        private PrintJobDialog _dialog;
        public PrintJobDialog JobDialog
        {
            get { return _dialog; }
        }
        #endregion
    }
}
