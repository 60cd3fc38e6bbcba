using System;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// Provides document properties information
	/// </summary>
	[Serializable]
	public sealed class DocumentProperties
	{
        private string _title;
        private string _subject;
        private string _author;
        private string _keywords;
        /// <summary>
        /// Internal so code in this assembly can read the flag without the property.
        /// </summary>
        internal bool _includehyperlink;

        /// <summary>
        /// Only code in this assembly can create instances. Text fields start empty and hyperlinks
        /// start enabled.
        /// </summary>
        internal DocumentProperties()
		{
            this._title = "";
            this._subject = "";
            // The default author is the current account's user name, not a fixed string.
            this._author = Environment.UserName;
            this._keywords = "";
            this._includehyperlink = true;
		}

		#region Public Properties

		/// <summary>
		/// Gets or sets the Title of the Document
		/// </summary>
		public String Title
		{
			get { return this._title; }
			// Setters store whatever they are given, null included, so an empty default can later
			// become null.
			set { this._title = value; }
		}

		/// <summary>
		/// Specifies whether to include a hyperlink in exported document
		/// </summary>
		public Boolean IncludeHyperLink
		{
			get { return this._includehyperlink; }
			set { this._includehyperlink = value; }
		}

		/// <summary>
		/// Gets or sets the Subject of the Document
		/// </summary>
		public String Subject
		{
			get { return this._subject; }
			set { this._subject = value; }
		}

		/// <summary>
		/// Gets or sets the Document author
		/// </summary>
		public String Author
		{
			get { return this._author; }
			set { this._author = value; }
		}

		/// <summary>
		/// Gets or sets the Keywords
		/// </summary>
		public String Keywords
		{
			get { return this._keywords; }
			set { this._keywords = value; }
		}
		#endregion

	}
}
