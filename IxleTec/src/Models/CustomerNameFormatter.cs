using System;

namespace IxleTec.Models
{
	/// <summary>
	/// The customer as the measure pages show it: "Last, First", or "" without a last name.
	/// </summary>
	public class CustomerNameFormatter
	{
		public static String Format(Job job)
		{
			if (job.CustomerLastName == null || job.CustomerLastName.Length == 0) return "";
			else return job.CustomerLastName + ", " + job.CustomerFirstName;
		}
	}
}
