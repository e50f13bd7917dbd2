using System;
using System.Reflection;
using System.IO;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for AboutBoxModel.
	/// </summary>
	public class AboutBoxModel
	{
		/// <summary>
		/// Returns the window title
		/// </summary>
		public string WindowTitle
		{
			// Falls back to the executable's file name when the title attribute is missing or its
			// title is empty; e.g. a CodeBase ending in Tool.exe gives "About Tool".
			get
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Type type = typeof(AssemblyTitleAttribute);
				object[] attributes = executingAssembly.GetCustomAttributes(type,false);
				if(attributes.Length != 0)
				{
					AssemblyTitleAttribute title = (AssemblyTitleAttribute)attributes[0];
					if (title.Title !=  "")
					{
						return String.Format("About {0}", title.Title);
					}
				} //end if body
					
				// CodeBase is a file URI rather than a plain path; GetFileNameWithoutExtension
				// still returns its last segment without the extension.
				return String.Format("About {0}", Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase));
			} //end property
		} //end member function


		/// <summary>
		/// Returns the product
		/// </summary>
		public string AssemblyProduct
		{
			get
			{
				Type type = typeof(AssemblyProductAttribute);
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(type,false);
				if (attributes.Length == 0) return "";
				else return ((AssemblyProductAttribute) attributes[0]).Product;
			}
		}


		/// <summary>
		/// Returns the version
		/// </summary>
		public string Version
		{
			get
			{	
				return String.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
			} //end property
		}//end member function

		
		/// <summary>
		/// Returns the copyright
		/// </summary>
		public string Copyright
		{
			get
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Type type = typeof(AssemblyCopyrightAttribute);
				object[] attributes = executingAssembly.GetCustomAttributes(type,false);
				if (attributes.Length == 0) return "";
				else return ((AssemblyCopyrightAttribute) attributes[0]).Copyright;
			} //end property
		} //end member function


		/// <summary>
		/// Returns the company.
		/// </summary>
		public string Company
		{
			get
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Type type = typeof(AssemblyCompanyAttribute);
				object[] attributes = executingAssembly.GetCustomAttributes(type,false);
				if (attributes.Length == 0) return "";
				else return ((AssemblyCompanyAttribute) attributes[0]).Company;
			} //end property
		} //end member function

		/// <summary>
		/// returns the Description
		/// </summary>
		public string Description
		{
			get
			{
				// Always empty; no assembly attribute is read.
				return "";
			} //end property
		} //end member function
	} //end class
}
