using System;

namespace JalnoTra.DigitalDocumentCreation.Images
{
	/// <summary>
	/// Structure of all the image export properties along with getter and setter methods
	/// </summary>
	[Serializable]
	public sealed class ImageProperties
	{
		/// <summary>
		/// Instantiate an <c>ImageProperties</c> object. 
		/// </summary>
		internal ImageProperties()
		{
			// Defaults: a scale of 1 on both axes draws at page size, and 4 is the starting text
			// contrast.
			varscaleX=1F;
			varscaleY=1F;
			vartextContrast=4;
			varsmoothingModes=System.Drawing.Drawing2D.SmoothingMode.None;
			varpixelOffsetModes=System.Drawing.Drawing2D.PixelOffsetMode.Default;
			blnRestrictPropertyChange=false;
		}

		/// <summary>
		/// Get and Set the value of image scaling in x axis
		/// </summary>
		public float ScaleX
		{
			get
			{
				return varscaleX;
			}
			set
			{	
				// A zero scale is ignored and the previous value kept, since it would collapse the
				// drawing. Nothing changes while the owning export filter holds the lock.
				if((value!=0) & (!blnRestrictPropertyChange))
				{
					varscaleX=value;
				}
			}
		}

		/// <summary>
		/// Get and Set the value of image scaling in y axis
		/// </summary>
		public float ScaleY
		{
			get
			{
				return varscaleY;
			}
			set
			{
				if((value!=0) & (!blnRestrictPropertyChange))
				{
					varscaleY=value;
				}
			}
		}

		/// <summary>
		/// Get and Set the value of text contrast
		/// </summary>
		/// <value><c>Integer</c> Value between 0 and 12</value>
		/// <remarks>
		/// The higher the setting of the text contrast, the darker the text rendering.
		/// A value of 0 is ignored.
		/// </remarks>
		/// <returns><c>Integer</c> Value between 0 and 12</returns>
		public int TextContrast
		{
			get
			{
				return vartextContrast;
			}
			set
			{
				// Only zero is filtered here; any other value goes unchecked to
				// Graphics.TextContrast when a page is set up.
				if((value!=0) & (!blnRestrictPropertyChange))
				{
					vartextContrast=value;
				}
			}
		}

		/// <summary>
		/// Get and Set the value of the smoothing mode
		/// </summary>
		/// <value><c>SmoothingMode</c></value>
		/// <remarks>
		/// This decides the preference between quality and speed. Default - leaves the 
		/// settings as it is, internal behaviour, HighQuality - Give the preference for 
		/// quality, HighSpeed - Better preference for speed.
		/// </remarks>
		/// <returns><c>SmoothingMode</c></returns>
		public System.Drawing.Drawing2D.SmoothingMode SmoothingModes
		{
			get
			{
				return varsmoothingModes;
			}
			set
			{
				if(!blnRestrictPropertyChange)
					varsmoothingModes=value;
			}
		}

		/// <summary>
		/// Get and Set the value of the pixel offset mode
		/// </summary>
		/// <value><c>PixelOffsetMode</c></value>
		/// <remarks>
		/// Default - leaves the settings as it is
		/// HighQuality - Give the preference to quality
		/// HighSpeed - Better preference to speed		
		///</remarks>
		public System.Drawing.Drawing2D.PixelOffsetMode PixelOffsetModes
		{
			get
			{
				return varpixelOffsetModes;
			}
			set
			{
				if(!blnRestrictPropertyChange)
					varpixelOffsetModes=value;
			}
		}

		/// <summary>
		/// Set by Images.RestrictPropertyChange so these setters follow the export filter's lock.
		/// </summary>
		internal bool blnRestrictPropertyChange;
		private float varscaleX;
		private float varscaleY;
		private int vartextContrast;
		private System.Drawing.Drawing2D.SmoothingMode varsmoothingModes;
		private System.Drawing.Drawing2D.PixelOffsetMode varpixelOffsetModes;
	}
}
