using System;
using System.Collections;

namespace JalnoTra.DigitalDocumentCreation
{
	/// <summary>
	/// List of objects in the order they were added, looked up by key
	/// </summary>
	[Serializable]
	internal sealed class FormatCollection
	{
		private ArrayList keys = new ArrayList();
		private ArrayList values = new ArrayList();

		internal int AddObject(string key, object value)
		{
			this.keys.Add(key);
			return this.values.Add(value);
		}

		/// <summary>
		/// Index of the key, -1 when absent
		/// </summary>
		internal int IndexOf(string key)
		{
			return this.keys.IndexOf(key);
		}

		internal object this[int index]
		{
			get { return this.values[index]; }
			set { this.values[index] = value; }
		}

		internal int Count
		{
			get { return this.values.Count; }
		}

		internal void Clear()
		{
			this.keys.Clear();
			this.values.Clear();
		}
	}
}
