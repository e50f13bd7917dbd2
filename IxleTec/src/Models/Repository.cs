/*
 * Keeps one process-wide cache of jobs in sorted lists keyed by PO number, so repeated refreshes
 * can read jobs from memory instead of disk. The static methods create the single instance on
 * demand through GetInstance. RefreshOneCutJobs reloads the OneCut list from the data layer, and
 * every OneCut job is also added to the general job list.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Xml.Serialization;

using IxleTec.Entities;
using IxleTec.XmlSerialization;
using IxleTec.Persistence;

namespace IxleTec.Models
{
    /// <summary>
    /// Making a singleton to not hit the disk constantly when doing a refresh.
    /// </summary>
    class Repository
    {
        private static Repository instance;
        private SortedList _jobs;
        private SortedList _jambscanJobs;
        private SortedList _onecutJobs;
        private bool _checkedJobsToDownload;

        private Repository()
        {
            _jobs = new SortedList();
            _jambscanJobs = new SortedList();
            _onecutJobs = new SortedList();
        }

        public static Repository GetInstance()
        {
            // The lock makes creation happen once even when several threads call at the same time;
            // _lock is a static field initialised before any static member runs.
            lock (_lock)
            {
                if (instance == null)
                {
                    instance = new Repository();
                }
            }

            return instance;
        }

        public static void AddJob(Job job, bool overwrite)
        {
            if (instance == null)
            {
                instance = GetInstance();
            }

            if (job != null && job.PoNumber != null)
            {
                // A null job or a null PO number is ignored. An existing key is replaced only when
                // overwrite is true; otherwise the job already stored is kept.
                if (!instance._jobs.ContainsKey(job.PoNumber))
                {
                    instance._jobs.Add(job.PoNumber, job);
                }
                else
                {
                    if (overwrite)
                    {
                        instance._jobs[job.PoNumber] = job;
                    }
                }
            }
        }

        public static void AddOneCutJob(Job job, bool overwrite)
        {
            if (instance == null)
            {
                instance = GetInstance();
            }

            if (job != null && job.PoNumber != null)
            {
                if (!instance._onecutJobs.ContainsKey(job.PoNumber))
                {
                    instance._onecutJobs.Add(job.PoNumber, job);
                }
                else
                {
                    if (overwrite)
                    {
                        instance._onecutJobs[job.PoNumber] = job;
                    }
                }

                // Also adds the job to the general list under the same overwrite rule.
                AddJob(job, overwrite);
            }
        }

        public static System.Collections.ICollection GetOneCutJobs()
        {
            if (instance == null)
            {
                instance = GetInstance();
            }

            return instance._onecutJobs.Values;
        }

        public static void RefreshOneCutJobs(bool overwrite)
        {
            // The data layer is queried first; the OneCut list is then cleared and refilled, while
            // _jobs keeps the jobs added earlier.
            ArrayList jobs = DataLayer.GetInstance().GetAvailableJobsToDownload(false);

            if (instance == null)
            {
                instance = GetInstance();
                // The flag is set only when this call creates the instance;
                // CheckedDownloadableJobs reports false until an instance exists.
                instance._checkedJobsToDownload = true;
            }

            instance._onecutJobs.Clear();

            foreach (Job job in jobs)
            {
                AddOneCutJob(job, overwrite);
            }
        }

        public static bool CheckedDownloadableJobs
        {
            get
            {
                return instance == null ? false : instance._checkedJobsToDownload;
            }
        }

        #region private

        static private Object _lock = new Object();

        #endregion
    }
}
