namespace JalnoTra.DigitalDocumentCreation.WordDocument
{
	/// <summary>
	/// Specifies optimization mode for exporting Word document.
	/// </summary>
	public enum OptimizationMode {
		/// <summary>
		/// Specifies to adjust for optimal positional accuracy.
		/// </summary>
		PositionalAccuracy,
		/// <summary>
		/// Specifies to adjust for optimal ease of editing.
		/// </summary>
		EaseOfEditing
	}
}
