namespace IxleTec.Persistence
{
    /// <summary>
    /// Values of job.job_status_id in the central database. Complete is the highest status a job
    /// may have and still be uploaded; the download list offers statuses up to it.
    /// </summary>
    public enum JobStatusEnum
    {
        Complete = 10
    }
}
