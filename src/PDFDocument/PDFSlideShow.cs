using System;

namespace JalnoTra.DigitalDocumentCreation.PDFDocument
{
	/// <summary>
	/// Transition between the pages in a viewer's full screen mode
	/// </summary>
	[Serializable]
	public sealed class PDFSlideShow
	{
		/// <summary>
		/// Transition styles, in the order of PDFConstants.TransitionStyles
		/// </summary>
		public enum PDFTransitionEffects
		{
			SplitHorizontalInward,
			SplitHorizontalOutward,
			SplitVerticalInward,
			SplitVerticalOutward,
			BlindsHorizontal,
			BlindsVertical,
			BoxInward,
			BoxOutward,
			WipeLeftToRight,
			WipeBottomToTop,
			WipeRightToLeft,
			WipeTopToBottom,
			Dissolve,
			GlitterLeftToRight,
			GlitterTopToBottom,
			GlitterTopLeftToBottomRight,
			None
		}

		private PDFTransitionEffects transitionEffects;
		private int effectsDuration;
		internal bool IsReadOnly;

		/// <summary>
		/// IsReadOnly starts false, so both setters work until the owner sets it.
		/// </summary>
		internal PDFSlideShow()
		{
			transitionEffects = PDFTransitionEffects.None;
			effectsDuration = 1;
		}

		public PDFTransitionEffects TransitionEffects
		{
			get { return transitionEffects; }
			set { if (!IsReadOnly) transitionEffects = value; }
		}

		/// <summary>
		/// Duration of the transition in seconds
		/// </summary>
		public int EffectsDuration
		{
			get { return effectsDuration; }
			// No range check is made here, so zero or negative durations are stored as given.
			set { if (!IsReadOnly) effectsDuration = value; }
		}
	}
}
