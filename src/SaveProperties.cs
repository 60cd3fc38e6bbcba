using System;
using System.IO;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Output file of an export
	/// </summary>
	[Serializable]
	public sealed class SaveProperties
	{
		private string fileName = "";
		private string fileNameFilter = "";

		internal SaveProperties()
		{
		}

		/// <summary>
		/// Gets or sets the file the document is written to
		/// </summary>
		public string FileName
		{
			get { return this.fileName; }
			set { this.fileName = value; }
		}

		/// <summary>
		/// Pattern of the format's files, e.g. "*.xml"
		/// </summary>
		internal string FileNameFilter
		{
			get { return this.fileNameFilter; }
			set { this.fileNameFilter = value; }
		}

		/// <summary>
		/// Name of the file of a page: the file name itself for the first page, 
		/// name_N.ext for page N
		/// </summary>
		internal static string Combine(string fileName, int pageCount, int pageNo)
		{
			if (pageNo <= 1)
			{
				return fileName;
			}
			return Path.Combine(Path.GetDirectoryName(fileName),
				Path.GetFileNameWithoutExtension(fileName) + "_" + pageNo.ToString() + Path.GetExtension(fileName));
		}
	}
}
