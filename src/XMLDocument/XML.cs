/*
 * Exports a report's drawing calls as XML: each call becomes an element under a root node, and the
 * whole tree is built in memory as an XmlDocument. The base class sets the order of calls:
 * BeginDoc, then BeginPage, the draw and fill overrides and EndPage for each page, then EndDoc.
 * XmlDoc and Root are created in BeginDoc or in each BeginPage, depending on AllPagesInSingleFile,
 * so draw calls only work between BeginPage and EndPage. Shared Write helpers break pens, brushes,
 * colors, matrices, points and rectangles into nested elements, while fonts and images are stored
 * as Base64 text in CDATA sections. The file names that BeginPage adds to ReportFileNames are the
 * ones MakeXmlDoc later saves to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;

namespace JalnoTra.DigitalDocumentCreation.XMLDocument
{
	using Graphics = System.Drawing.Graphics;

	/// <summary>
	/// Keeps one XmlDocument in progress at a time. In single-file mode it lives from BeginDoc to
	/// EndDoc; otherwise each BeginPage replaces it and each EndPage saves it.
	/// </summary>
	public sealed class XML : Main
	{
		/// <summary>
		/// Document being built. It is null until InitializeXmlDoc first runs, and again after
		/// EndDoc in single-file mode, so every Write and Draw method needs it to be set.
		/// </summary>
		private XmlDocument XmlDoc;
		/// <summary>
		/// Root element, named from XMLSettings.RootCaption. Page markers and every draw record are
		/// appended straight under it, so its children follow the order of the calls.
		/// </summary>
		private XmlNode Root;
		/// <summary>
		/// Export options, created by the constructor. They stay non-null unless the XMLSettings
		/// setter is given null.
		/// </summary>
		private XMLProperties _XMLSettings;

		/// <summary>
		/// ExpandableObjectConverter makes a property grid show these options as an expandable
		/// nested object.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public XMLProperties XMLSettings
		{
			get
			{
				return this._XMLSettings;
			}
			set
			{
				this._XMLSettings = value;
			}
		}

		/// <summary>
		/// Sets the file filter and dialog caption that ShowSetupModal and the save step use, and
		/// creates default settings. The constructor is internal, so only this assembly can create
		/// instances.
		/// </summary>
		internal XML()
		{
			this.Save.FileNameFilter = "*.xml";
			base.strDialogFilter = "XML Document (*.xml)";
			this._XMLSettings = new XMLProperties();
		}

		/// <summary>
		/// Passes the flag through to the base and also copies it into the settings object, so the
		/// settings' isLocked follows every value set here.
		/// </summary>
		protected override bool RestrictPropertyChange
		{
			get
			{
				return base.RestrictPropertyChange;
			}
			set
			{
				base.RestrictPropertyChange = value;
				this._XMLSettings.isLocked = value;
			}
		}

		/// <summary>
		/// Single-file mode creates the document and its BeginDoc marker once, here. Per-page mode
		/// creates nothing until BeginPage. A canceled export returns before XmlDoc is touched.
		/// </summary>
		protected internal override void BeginDoc()
		{
			base.BeginDoc();
			if (this.IsExportCanceled)
			{
				return;
			}
			if (this.XMLSettings.AllPagesInSingleFile)
			{
				this.InitializeXmlDoc();
			}
		}

		protected internal override void BeginPage()
		{
			base.BeginPage();
			// In single-file mode only page 1 adds a name, so the list ends up with one entry.
			// Otherwise every page adds its own name, which MakeXmlDoc then looks up by page
			// number. The name is added before the cancellation check, so it is recorded even when
			// the export has been canceled.
			if (!this.XMLSettings.AllPagesInSingleFile || this.CurrentPageNumber == 1)
			{
				base.ReportFileNames.Add(JalnoTra.DigitalDocumentCreation.SaveProperties.Combine(this.Save.FileName, this.PageCount, this.CurrentPageNumber));
			}
			if (this.IsExportCanceled)
			{
				return;
			}
			// Per-page mode starts a new document here and drops the previous page's tree, which
			// EndPage has already saved to disk.
			if (!this.XMLSettings.AllPagesInSingleFile)
			{
				this.InitializeXmlDoc();
			}
			// For page 3 this writes <BeginPage><PageNo>3</PageNo></BeginPage> under Root.
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "BeginPage", "");
			this.Root.AppendChild(xmlNode);
			XmlElement xmlElement = this.XmlDoc.CreateElement("PageNo");
			xmlElement.InnerText = this.CurrentPageNumber.ToString();
			xmlNode.AppendChild(xmlElement);
		}

		/// <summary>
		/// Unlike BeginPage, the cancellation check comes before the base call, so a canceled
		/// export also skips base.EndPage.
		/// </summary>
		protected internal override void EndPage()
		{
			if (this.IsExportCanceled)
			{
				return;
			}
			base.EndPage();
			// For page 3 this writes an EndPage element whose EndOfPage child holds the text
			// "EndOfPage: 3".
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "EndPage", "");
			this.Root.AppendChild(xmlNode);
			XmlElement xmlElement = this.XmlDoc.CreateElement("EndOfPage");
			xmlElement.InnerText = "EndOfPage: " + this.CurrentPageNumber.ToString();
			xmlNode.AppendChild(xmlElement);
			// Per-page mode closes and saves this page's document at once; single-file mode waits
			// for EndDoc to do this.
			if (!this.XMLSettings.AllPagesInSingleFile)
			{
				this.MakeXmlDoc();
			}
		}

		protected internal override void EndDoc()
		{
			if (this.IsExportCanceled)
			{
				return;
			}
			// Only single-file mode still has an unsaved tree at this point. It is saved, and then
			// both fields are cleared so the finished tree is released.
			if (this.XMLSettings.AllPagesInSingleFile)
			{
				this.MakeXmlDoc();
				this.XmlDoc = null;
				this.Root = null;
			}
			base.EndDoc();
		}

		/// <summary>
		/// Builds a new document: an XML declaration, a root element named RootCaption, and a
		/// BeginDoc child holding an empty DocumentBegins element. RootCaption must be a valid XML
		/// element name or element creation throws. Both fields are overwritten, so a tree that was
		/// not saved is lost.
		/// </summary>
		private void InitializeXmlDoc()
		{
			this.XmlDoc = new XmlDocument();
			XmlNode newChild = this.XmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			this.XmlDoc.AppendChild(newChild);
			this.Root = this.XmlDoc.CreateNode(XmlNodeType.Element, this.XMLSettings.RootCaption, "");
			this.XmlDoc.AppendChild(this.Root);
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "BeginDoc", "");
			this.Root.AppendChild(xmlNode);
			XmlElement xmlElement = this.XmlDoc.CreateElement("DocumentBegins");
			xmlNode.AppendChild(xmlElement);
		}

		/// <summary>
		/// Appends the EndDoc/DocumentEnds closing marker and writes the document to disk;
		/// XmlDocument.Save replaces a file that already exists at that path.
		/// </summary>
		private void MakeXmlDoc()
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "EndDoc", "");
			this.Root.AppendChild(xmlNode);
			XmlElement xmlElement = this.XmlDoc.CreateElement("DocumentEnds");
			xmlNode.AppendChild(xmlElement);
			// Single-file mode uses the one name at index 0. Per-page mode maps page N to index
			// N-1, so page 2 saves to ReportFileNames[1]. This works because BeginPage adds
			// exactly one name per page, in page order.
			if (this.XMLSettings.AllPagesInSingleFile)
			{
				this.XmlDoc.Save(base.ReportFileNames[0]);
				return;
			}
			this.XmlDoc.Save(base.ReportFileNames[this.CurrentPageNumber - 1]);
		}

		/// <summary>
		/// Writes a Pen as children of MediaryNode, in this order: a Brush wrapper, Alignment,
		/// color, CompoundArray, DashCap, DashOffset, DashStyle, EndCap, LineJoin, MiterLimit,
		/// StartCap, a Transform and Width. Enum members are written as integers, so DashStyle.Dash
		/// gives "1".
		/// </summary>
		private void WritePen(ref XmlNode MediaryNode, Pen pen)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
			MediaryNode.AppendChild(xmlNode);
			// A solid pen is written through a temporary SolidBrush made from its color, which is
			// disposed right after. Other pen types write the pen's own Brush, so the wrapper
			// holds whichever brush element WriteBrush picks.
			if (pen.PenType == PenType.SolidColor)
			{
				using (SolidBrush brush = new SolidBrush(pen.Color)) this.WriteBrush(ref xmlNode, brush);
			}
			else if ((pen.PenType == PenType.LinearGradient) | (pen.PenType == PenType.HatchFill) | (pen.PenType == PenType.PathGradient) | (pen.PenType == PenType.TextureFill))
			{
                this.WriteBrush(ref xmlNode, pen.Brush);
			}
			xmlNode = null;
            XmlElement xmlElement = this.XmlDoc.CreateElement("Alignment");
            xmlElement.InnerText = ((int)pen.Alignment).ToString();
            MediaryNode.AppendChild(xmlElement);
			xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "color", "");
			MediaryNode.AppendChild(xmlNode);
			// Only solid pens have a single color to record; gradient, hatch and texture pens
			// write Black in the color element.
			if (pen.PenType == PenType.SolidColor)
			{
				this.WriteColorNode(ref xmlNode, pen.Color);
			}
			else if ((pen.PenType == PenType.LinearGradient) | (pen.PenType == PenType.HatchFill) | (pen.PenType == PenType.PathGradient) | (pen.PenType == PenType.TextureFill))
			{
				this.WriteColorNode(ref xmlNode, Color.Black);
			}
			xmlNode = null;
			// Nested as CompoundArray/Array/value, with one value per array entry; an empty array
			// leaves an empty Array element.
			xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "CompoundArray", "");
			MediaryNode.AppendChild(xmlNode);
			this.WriteCompoundArray(ref xmlNode, pen.CompoundArray);
			xmlNode = null;
			xmlElement = this.XmlDoc.CreateElement("DashCap");
            xmlElement.InnerText = ((int)pen.DashCap).ToString();
            MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("DashOffset");
			// Floats are formatted with the current culture, so the decimal separator depends on
			// machine settings; 1.5 can be written as "1,5".
			xmlElement.InnerText = pen.DashOffset.ToString();
			MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("DashStyle");
            xmlElement.InnerText = ((int)pen.DashStyle).ToString();
            MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("EndCap");
            xmlElement.InnerText = ((int)pen.EndCap).ToString();
            MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("LineJoin");
            xmlElement.InnerText = ((int)pen.LineJoin).ToString();
            MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("MiterLimit");
			xmlElement.InnerText = pen.MiterLimit.ToString();
			MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("StartCap");
            xmlElement.InnerText = ((int)pen.StartCap).ToString();
            MediaryNode.AppendChild(xmlElement);
			// The matrix taken from pen.Transform is disposed after it is written. WriteMatrix
			// adds its own Transform element directly under MediaryNode.
			using (Matrix transform = pen.Transform) this.WriteMatrix(ref MediaryNode, transform);
			xmlElement = this.XmlDoc.CreateElement("Width");
			xmlElement.InnerText = pen.Width.ToString();
			MediaryNode.AppendChild(xmlElement);
		}

		/// <summary>
		/// Writes a single element named after the brush's concrete type. It tests SolidBrush,
		/// HatchBrush, LinearGradientBrush, PathGradientBrush and TextureBrush in that order and
		/// returns after the first match. Any other Brush subtype writes nothing, which leaves the
		/// caller's wrapper empty.
		/// </summary>
		private void WriteBrush(ref XmlNode MediaryNode, Brush brush)
		{
			XmlNode solidBrushNode;
			XmlNode colorNode;
			// A solid brush becomes SolidBrush/Color with A, R, G, B children; opaque white gives
			// 255 in all four.
			if (brush is SolidBrush)
			{
				solidBrushNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "SolidBrush", "");
				MediaryNode.AppendChild(solidBrushNode);
				colorNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Color", "");
				solidBrushNode.AppendChild(colorNode);
				this.WriteColorNode(ref colorNode, ((SolidBrush)brush).Color);
				return;
			}
			XmlNode hatchBrushNode;
			XmlNode backgroundColorNode;
			XmlNode foregroundColorNode;
			XmlElement hatchStyleElement;
			// Hatch brushes record both colors, each in its own wrapper, followed by the
			// HatchStyle enum as an integer.
			if (brush is HatchBrush)
			{
				hatchBrushNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "HatchBrush", "");
				MediaryNode.AppendChild(hatchBrushNode);
				backgroundColorNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "BackgroundColor", "");
				hatchBrushNode.AppendChild(backgroundColorNode);
				this.WriteColorNode(ref backgroundColorNode, ((HatchBrush)brush).BackgroundColor);
				foregroundColorNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "ForegroundColor", "");
				hatchBrushNode.AppendChild(foregroundColorNode);
				this.WriteColorNode(ref foregroundColorNode, ((HatchBrush)brush).ForegroundColor);
				hatchStyleElement = this.XmlDoc.CreateElement("HatchStyle");
                hatchStyleElement.InnerText = ((int)((HatchBrush)brush).HatchStyle).ToString();
                hatchBrushNode.AppendChild(hatchStyleElement);
				return;
			}
			XmlNode linearBrushNode;
			XmlNode rectangleNode;
			XmlElement linearElement;
			XmlNode linearColorsNode;
			int colorIndex;
			XmlNode colorItemNode;
			XmlNode linearTransformNode;
			// Linear gradients record the gradient rectangle, the gamma correction flag, both end
			// colors, the transform and the wrap mode.
			if (brush is LinearGradientBrush)
			{
				linearBrushNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "LinearGradientBrush", "");
				MediaryNode.AppendChild(linearBrushNode);
				rectangleNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Rectangle", "");
				linearBrushNode.AppendChild(rectangleNode);
				linearElement = this.XmlDoc.CreateElement("X");
				linearElement.InnerText = ((LinearGradientBrush)brush).Rectangle.X.ToString();
				rectangleNode.AppendChild(linearElement);
				linearElement = this.XmlDoc.CreateElement("Y");
				linearElement.InnerText = ((LinearGradientBrush)brush).Rectangle.Y.ToString();
				rectangleNode.AppendChild(linearElement);
				linearElement = this.XmlDoc.CreateElement("Width");
				linearElement.InnerText = ((LinearGradientBrush)brush).Rectangle.Width.ToString();
				rectangleNode.AppendChild(linearElement);
				linearElement = this.XmlDoc.CreateElement("Height");
				linearElement.InnerText = ((LinearGradientBrush)brush).Rectangle.Height.ToString();
				rectangleNode.AppendChild(linearElement);
				linearElement = this.XmlDoc.CreateElement("GammaCorrection");
				linearElement.InnerText = ((LinearGradientBrush)brush).GammaCorrection.ToString();
				linearBrushNode.AppendChild(linearElement);
				linearColorsNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "LinearColors", "");
				linearBrushNode.AppendChild(linearColorsNode);
				// LinearColors holds the start color and the end color, so this loop writes
				// exactly two Color elements, at indexes 0 and 1.
				for (colorIndex = 0; colorIndex <= 1; colorIndex++)
				{
					colorItemNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Color", "");
					linearColorsNode.AppendChild(colorItemNode);
					this.WriteColorNode(ref colorItemNode, ((LinearGradientBrush)brush).LinearColors[colorIndex]);
				}
				linearTransformNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Transform", "");
				linearBrushNode.AppendChild(linearTransformNode);
				// WriteMatrix adds a Transform element of its own, so the values end up under
				// Transform/Transform.
				this.WriteMatrix(ref linearTransformNode, ((LinearGradientBrush)brush).Transform);
				linearElement = this.XmlDoc.CreateElement("WrapMode");
				// WrapMode is written by enum name, for example "Tile", unlike the enums elsewhere
				// that are written as integers.
				linearElement.InnerText = ((LinearGradientBrush)brush).WrapMode.ToString();
				linearBrushNode.AppendChild(linearElement);
				return;
			}
			XmlNode pathBrushNode;
			XmlNode centerColorNode;
			XmlElement xElement;
			XmlElement yElement;
			XmlNode centerPointNode;
			XmlNode focusScalesNode;
			int surroundIndex;
			XmlNode surroundColorsNode;
			XmlNode pathTransformNode;
			XmlElement pathWrapModeElement;
			// Path gradients record the center color, the center point, the focus scales, every
			// surround color, the transform and the wrap mode.
			if (brush is PathGradientBrush)
			{
				pathBrushNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "PathGradientBrush", "");
				MediaryNode.AppendChild(pathBrushNode);
				centerColorNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "CenterColor", "");
				pathBrushNode.AppendChild(centerColorNode);
				this.WriteColorNode(ref centerColorNode, ((PathGradientBrush)brush).CenterColor);
				centerPointNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "CenterPoint", "");
				pathBrushNode.AppendChild(centerPointNode);
				xElement = this.XmlDoc.CreateElement("X");
				xElement.InnerText = ((PathGradientBrush)brush).CenterPoint.X.ToString();
				centerPointNode.AppendChild(xElement);
				yElement = this.XmlDoc.CreateElement("Y");
				yElement.InnerText = ((PathGradientBrush)brush).CenterPoint.Y.ToString();
				centerPointNode.AppendChild(yElement);
				focusScalesNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "FocusScales", "");
				pathBrushNode.AppendChild(focusScalesNode);
				xElement = this.XmlDoc.CreateElement("X");
				xElement.InnerText = ((PathGradientBrush)brush).FocusScales.X.ToString();
				focusScalesNode.AppendChild(xElement);
				yElement = this.XmlDoc.CreateElement("Y");
				yElement.InnerText = ((PathGradientBrush)brush).FocusScales.Y.ToString();
				focusScalesNode.AppendChild(yElement);
				surroundColorsNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "SurroundColors", "");
				pathBrushNode.AppendChild(surroundColorsNode);
				// Surround colors go into the one SurroundColors element with no wrapper per
				// color, so each color adds four elements in a row; three colors give twelve
				// children, A, R, G, B repeated.
				for (surroundIndex = 0; surroundIndex <= ((PathGradientBrush)brush).SurroundColors.Length - 1; surroundIndex++)
				{
					this.WriteColorNode(ref surroundColorsNode, ((PathGradientBrush)brush).SurroundColors[surroundIndex]);
				}
				pathTransformNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Transform", "");
				pathBrushNode.AppendChild(pathTransformNode);
				this.WriteMatrix(ref pathTransformNode, ((PathGradientBrush)brush).Transform);
				pathWrapModeElement = this.XmlDoc.CreateElement("WrapMode");
				pathWrapModeElement.InnerText = ((PathGradientBrush)brush).WrapMode.ToString();
				pathBrushNode.AppendChild(pathWrapModeElement);
				return;
			}
			XmlNode textureBrushNode;
			XmlElement textureWrapModeElement;
			// A texture brush stores its image as PNG Base64 through WriteImage, followed by its
			// transform and its wrap mode.
			if (brush is TextureBrush)
			{
				XmlNode textureTransformNode = null;
				textureBrushNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "TextureBrush", "");
				MediaryNode.AppendChild(textureBrushNode);
				this.WriteImage(ref textureBrushNode, ((TextureBrush)brush).Image);
				textureTransformNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Transform", "");
				textureBrushNode.AppendChild(textureTransformNode);
				this.WriteMatrix(ref textureTransformNode, ((TextureBrush)brush).Transform);
				textureWrapModeElement = this.XmlDoc.CreateElement("WrapMode");
				textureWrapModeElement.InnerText = ((TextureBrush)brush).WrapMode.ToString();
				textureBrushNode.AppendChild(textureWrapModeElement);
			}
		}

		/// <summary>
		/// Serializes the whole Font object with BinaryFormatter and stores the bytes as Base64 in
		/// a CDATA section under FontData, so reading it back means deserializing the same .NET
		/// Font type.
		/// </summary>
		private void WriteFont(ref XmlNode MediaryNode, Font font)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "FontData", "");
			MediaryNode.AppendChild(xmlNode);
			MemoryStream memoryStream = new MemoryStream();
			new BinaryFormatter().Serialize(memoryStream, font);
			// ToArray returns exactly Length bytes, so the offset 0 and that length take in the
			// whole buffer. Base64 text uses only letters, digits, '+', '/' and '=', so it can
			// never contain the CDATA terminator.
			string text = Convert.ToBase64String(memoryStream.ToArray(), 0, (int)memoryStream.Length);
			XmlCDataSection xmlCDataSection = this.XmlDoc.CreateCDataSection(text);
			xmlNode.AppendChild(xmlCDataSection);
			memoryStream.Close();
		}

		/// <summary>
		/// Writes one Point element with X and Y children for each entry, in array order; an empty
		/// array adds nothing.
		/// </summary>
		private void WritePoints(ref XmlNode MediaryNode, PointF[] points)
		{
			for (int i = 0; i <= points.Length - 1; i++)
			{
				XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Point", "");
				MediaryNode.AppendChild(xmlNode);
				XmlElement xmlElement = this.XmlDoc.CreateElement("X");
				xmlElement.InnerText = points[i].X.ToString();
				xmlNode.AppendChild(xmlElement);
				xmlElement = this.XmlDoc.CreateElement("Y");
				xmlElement.InnerText = points[i].Y.ToString();
				xmlNode.AppendChild(xmlElement);
				xmlNode = null;
			}
		}

		/// <summary>
		/// Each rectangle becomes an element named Point with X, Y, Width and Height children. A
		/// reader tells these apart from real points by the four children and by the Rectangles
		/// parent.
		/// </summary>
		private void WriteRectangles(ref XmlNode MediaryNode, RectangleF[] rects)
		{
			for (int i = 0; i <= rects.Length - 1; i++)
			{
				XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Point", "");
				MediaryNode.AppendChild(xmlNode);
				XmlElement xmlElement = this.XmlDoc.CreateElement("X");
				xmlElement.InnerText = rects[i].X.ToString();
				xmlNode.AppendChild(xmlElement);
				xmlElement = this.XmlDoc.CreateElement("Y");
				xmlElement.InnerText = rects[i].Y.ToString();
				xmlNode.AppendChild(xmlElement);
				xmlElement = this.XmlDoc.CreateElement("Width");
				xmlElement.InnerText = rects[i].Width.ToString();
				xmlNode.AppendChild(xmlElement);
				xmlElement = this.XmlDoc.CreateElement("Height");
				xmlElement.InnerText = rects[i].Height.ToString();
				xmlNode.AppendChild(xmlElement);
				xmlNode = null;
			}
		}

        /// <summary>
        /// Records a DrawString element holding the text, the serialized font, the brush, the
        /// layout rectangle, and the StringFormat settings Alignment, LineAlignment, FormatFlags,
        /// Trimming and HotkeyPrefix as integers.
        /// </summary>
        private void WriteTextString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
        {
            XmlNode xmlNode = XmlDoc.CreateNode(XmlNodeType.Element, "DrawString", "");
            Root.AppendChild(xmlNode);
            XmlElement xmlElement = XmlDoc.CreateElement("Text");
            // The text is set through InnerText, so characters such as < and & are escaped when
            // the document is saved.
            xmlElement.InnerText = s;
            xmlNode.AppendChild(xmlElement);
            XmlNode MediaryNode = XmlDoc.CreateNode(XmlNodeType.Element, "Font", "");
            xmlNode.AppendChild(MediaryNode);
            WriteFont(ref MediaryNode, font);
            MediaryNode = null;
            MediaryNode = XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
            xmlNode.AppendChild(MediaryNode);
            WriteBrush(ref MediaryNode, brush);
            MediaryNode = null;
            MediaryNode = XmlDoc.CreateNode(XmlNodeType.Element, "LayoutRectangle", "");
            xmlNode.AppendChild(MediaryNode);
            xmlElement = XmlDoc.CreateElement("X");
            xmlElement.InnerText = layoutRectangle.X.ToString();
            MediaryNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("Y");
            xmlElement.InnerText = layoutRectangle.Y.ToString();
            MediaryNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("Width");
            xmlElement.InnerText = layoutRectangle.Width.ToString();
            MediaryNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("Height");
            xmlElement.InnerText = layoutRectangle.Height.ToString();
            MediaryNode.AppendChild(xmlElement);
            MediaryNode = null;
            MediaryNode = XmlDoc.CreateNode(XmlNodeType.Element, "StringFormat", "");
            xmlNode.AppendChild(MediaryNode);
            xmlElement = XmlDoc.CreateElement("Alignment");
            xmlElement.InnerText = ((int)format.Alignment).ToString();
            MediaryNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("LineAlignment");
            xmlElement.InnerText = ((int)format.LineAlignment).ToString();
            MediaryNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("FormatFlags");
            xmlElement.InnerText = ((int)format.FormatFlags).ToString();
            MediaryNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("Trimming");
            xmlElement.InnerText = ((int)format.Trimming).ToString();
            MediaryNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("HotkeyPrefix");
            xmlElement.InnerText = ((int)format.HotkeyPrefix).ToString();
            MediaryNode.AppendChild(xmlElement);
            MediaryNode = null;
        }

		/// <summary>
		/// Encodes the image as PNG into memory, whatever its source format, and appends it as
		/// Base64 CDATA inside an Image element under imageNode.
		/// </summary>
		private void WriteImage(ref XmlNode imageNode, Image ImgSrc)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Image", "");
			imageNode.AppendChild(xmlNode);
			MemoryStream memoryStream = new MemoryStream();
			ImgSrc.Save(memoryStream, ImageFormat.Png);
			string text = Convert.ToBase64String(memoryStream.ToArray(), 0, (int)memoryStream.Length);
			XmlCDataSection xmlCDataSection = this.XmlDoc.CreateCDataSection(text);
			xmlNode.AppendChild(xmlCDataSection);
		}

		/// <summary>
		/// Appends the A, R, G and B byte values (0 to 255) directly to the given node, with no
		/// wrapper of its own, so each caller creates the wrapper first. Opaque red gives A=255,
		/// R=255, G=0, B=0.
		/// </summary>
		private void WriteColorNode(ref XmlNode MediaryNode, Color color)
		{
			XmlElement xmlElement = this.XmlDoc.CreateElement("A");
			xmlElement.InnerText = color.A.ToString();
			MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("R");
			xmlElement.InnerText = color.R.ToString();
			MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("G");
			xmlElement.InnerText = color.G.ToString();
			MediaryNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("B");
			xmlElement.InnerText = color.B.ToString();
			MediaryNode.AppendChild(xmlElement);
		}

		/// <summary>
		/// Puts one value element per entry inside a new Array child, so two entries such as 0 and
		/// 1 give two value elements.
		/// </summary>
		private void WriteCompoundArray(ref XmlNode MediaryNode, float[] numbers)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Array", "");
			MediaryNode.AppendChild(xmlNode);
			for (int i = 0; i <= numbers.Length - 1; i++)
			{
				XmlElement xmlElement = this.XmlDoc.CreateElement("value");
				xmlElement.InnerText = numbers[i].ToString();
				xmlNode.AppendChild(xmlElement);
			}
			xmlNode = null;
		}

        /// <summary>
        /// Writes the six affine values in Matrix.Elements order: m11, m12, m21, m22, then the dx
        /// and dy offsets. An identity matrix gives 1, 0, 0, 1, 0, 0.
        /// </summary>
        private void WriteMatrix(ref XmlNode MediaryNode, Matrix matrix)
        {
            XmlNode xmlNode = XmlDoc.CreateNode(XmlNodeType.Element, "Transform", "");
            MediaryNode.AppendChild(xmlNode);
            XmlElement xmlElement = XmlDoc.CreateElement("m11");
            xmlElement.InnerText = matrix.Elements[0].ToString();
            xmlNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("m12");
            xmlElement.InnerText = matrix.Elements[1].ToString();
            xmlNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("m21");
            xmlElement.InnerText = matrix.Elements[2].ToString();
            xmlNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("m22");
            xmlElement.InnerText = matrix.Elements[3].ToString();
            xmlNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("dx");
            xmlElement.InnerText = matrix.Elements[4].ToString();
            xmlNode.AppendChild(xmlElement);
            xmlElement = XmlDoc.CreateElement("dy");
            xmlElement.InnerText = matrix.Elements[5].ToString();
            xmlNode.AppendChild(xmlElement);
        }

		/// <summary>
		/// Shared by DrawClosedCurve, which passes a null brush, and FillClosedCurve, which passes
		/// a null pen. The Pen and Brush wrappers are written in both cases, so the missing one
		/// shows up as an empty element.
		/// </summary>
		private void WriteDrawClosedCurveString(Pen pen, Brush brush, PointF[] points, float tension, FillMode fillmode)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawClosedCurve", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			if (pen != null)
			{
				this.WritePen(ref MediaryNode, pen);
			}
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Points", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePoints(ref MediaryNode, points);
			MediaryNode = null;
			XmlElement xmlElement = this.XmlDoc.CreateElement("Tension");
			xmlElement.InnerText = tension.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("FillMode");
            // FillMode is written as an integer, so Alternate gives 0 and Winding gives 1.
            xmlElement.InnerText = ((int)fillmode).ToString();
            xmlNode.AppendChild(xmlElement);
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
			xmlNode.AppendChild(MediaryNode);
			if (brush != null)
			{
				this.WriteBrush(ref MediaryNode, brush);
			}
			MediaryNode = null;
			xmlNode = null;
		}

		/// <summary>
		/// Shared by DrawEllipse and FillEllipse. Both produce a DrawEllipse element, and the null
		/// side leaves its wrapper empty. The bounding box is written between the Pen and Brush
		/// wrappers.
		/// </summary>
		private void WriteDrawEllipseString(Pen pen, Brush brush, float x, float y, float width, float height)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawEllipse", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			if (pen != null)
			{
				this.WritePen(ref MediaryNode, pen);
			}
			MediaryNode = null;
			XmlElement xmlElement = this.XmlDoc.CreateElement("X");
			xmlElement.InnerText = x.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y");
			xmlElement.InnerText = y.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Width");
			xmlElement.InnerText = width.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Height");
			xmlElement.InnerText = height.ToString();
			xmlNode.AppendChild(xmlElement);
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
			xmlNode.AppendChild(MediaryNode);
			if (brush != null)
			{
				this.WriteBrush(ref MediaryNode, brush);
			}
			xmlNode = null;
		}

		/// <summary>
		/// Shared by DrawPie and FillPie. Angles are written as given, in degrees, with the sweep
		/// measured from the start angle.
		/// </summary>
		private void WriteDrawPieString(Pen pen, Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawPie", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			if (pen != null)
			{
				this.WritePen(ref MediaryNode, pen);
			}
			XmlElement xmlElement = this.XmlDoc.CreateElement("X");
			xmlElement.InnerText = x.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y");
			xmlElement.InnerText = y.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Width");
			xmlElement.InnerText = width.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Height");
			xmlElement.InnerText = height.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("StartAngle");
			xmlElement.InnerText = startAngle.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("SweepAngle");
			xmlElement.InnerText = sweepAngle.ToString();
			xmlNode.AppendChild(xmlElement);
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
			xmlNode.AppendChild(MediaryNode);
			if (brush != null)
			{
				this.WriteBrush(ref MediaryNode, brush);
			}
			xmlNode = null;
		}

		/// <summary>
		/// Shared by DrawPolygon and FillPolygon. The points are written in order under a Points
		/// element, between the Pen and Brush wrappers.
		/// </summary>
		private void WriteDrawPolygonString(Pen pen, Brush brush, PointF[] points)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawPolygon", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			if (pen != null)
			{
				this.WritePen(ref MediaryNode, pen);
			}
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Points", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePoints(ref MediaryNode, points);
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
			xmlNode.AppendChild(MediaryNode);
			if (brush != null)
			{
				this.WriteBrush(ref MediaryNode, brush);
			}
			MediaryNode = null;
			xmlNode = null;
		}

		/// <summary>
		/// Shared by DrawRectangle and FillRectangle. A FillRectangle call gives a DrawRectangle
		/// element with an empty Pen wrapper and its brush under Brush.
		/// </summary>
		private void WriteDrawRectangleString(Pen pen, Brush brush, float x, float y, float width, float height)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawRectangle", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			if (pen != null)
			{
				this.WritePen(ref MediaryNode, pen);
			}
			MediaryNode = null;
			XmlElement xmlElement = this.XmlDoc.CreateElement("X");
			xmlElement.InnerText = x.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y");
			xmlElement.InnerText = y.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Width");
			xmlElement.InnerText = width.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Height");
			xmlElement.InnerText = height.ToString();
			xmlNode.AppendChild(xmlElement);
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
			xmlNode.AppendChild(MediaryNode);
			if (brush != null)
			{
				this.WriteBrush(ref MediaryNode, brush);
			}
			xmlNode = null;
		}

		/// <summary>
		/// Shared by DrawRectangles and FillRectangles. Every rectangle is listed under one
		/// Rectangles element through WriteRectangles.
		/// </summary>
		private void WriteDrawRectanglesString(Pen pen, Brush brush, RectangleF[] rects)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawRectangles", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			if (pen != null)
			{
				this.WritePen(ref MediaryNode, pen);
			}
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Rectangles", "");
			xmlNode.AppendChild(MediaryNode);
			this.WriteRectangles(ref MediaryNode, rects);
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Brush", "");
			xmlNode.AppendChild(MediaryNode);
			if (brush != null)
			{
				this.WriteBrush(ref MediaryNode, brush);
			}
			MediaryNode = null;
			xmlNode = null;
		}

		/// <summary>
		/// Opens XMLDlg as a modal dialog with this exporter attached. The filter it gets is "XML
		/// Document (*.xml)|*.xml". Returns true only when the dialog closes with OK, and disposes
		/// the form after reading the result.
		/// </summary>
		protected internal override bool ShowSetupModal()
		{
			XMLDlg setupForm = new XMLDlg();
			setupForm.ExportFilter = this;
			setupForm.SaveDialogFilter = this.strDialogFilter + "|*.xml";
			bool result = setupForm.ShowDialog() == DialogResult.OK;
			setupForm.Dispose();
			return result;
		}

		/// <summary>
		/// Records the four control points as X1 to Y4. Unlike the shared helpers, this passes pen
		/// to WritePen without a null check, so a pen is required.
		/// </summary>
		protected internal override void DrawBezier(Pen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawBezier", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePen(ref MediaryNode, pen);
			MediaryNode = null;
			XmlElement xmlElement = this.XmlDoc.CreateElement("X1");
			xmlElement.InnerText = x1.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y1");
			xmlElement.InnerText = y1.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("X2");
			xmlElement.InnerText = x2.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y2");
			xmlElement.InnerText = y2.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("X3");
			xmlElement.InnerText = x3.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y3");
			xmlElement.InnerText = y3.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("X4");
			xmlElement.InnerText = x4.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y4");
			xmlElement.InnerText = y4.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlNode = null;
		}

		/// <summary>
		/// Records the pen and then every point in order. The points are kept as one flat list,
		/// with no grouping into segments.
		/// </summary>
		protected internal override void DrawBeziers(Pen pen, PointF[] points)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawBeziers", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePen(ref MediaryNode, pen);
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Points", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePoints(ref MediaryNode, points);
			MediaryNode = null;
		}

		/// <summary>
		/// Records the pen, the bounding box and both angles, in degrees, under a DrawArc element.
		/// </summary>
		protected internal override void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawArc", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePen(ref MediaryNode, pen);
			MediaryNode = null;
			XmlElement xmlElement = this.XmlDoc.CreateElement("X");
			xmlElement.InnerText = x.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y");
			xmlElement.InnerText = y.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Width");
			xmlElement.InnerText = width.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Height");
			xmlElement.InnerText = height.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("StartAngle");
			xmlElement.InnerText = startAngle.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("SweepAngle");
			xmlElement.InnerText = sweepAngle.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlNode = null;
		}

		/// <summary>
		/// Outline only: the null brush makes the shared helper leave the Brush wrapper empty.
		/// </summary>
		protected internal override void DrawClosedCurve(Pen pen, PointF[] points, float tension, FillMode fillmode)
		{
			this.WriteDrawClosedCurveString(pen, null, points, tension, fillmode);
		}

		/// <summary>
		/// Offset and numberOfSegments are written as they are passed, with Tension last; the point
		/// array is kept whole rather than trimmed to the segments.
		/// </summary>
		protected internal override void DrawCurve(Pen pen, PointF[] points, float offset, float numberOfSegments, float tension)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawCurve", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePen(ref MediaryNode, pen);
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Points", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePoints(ref MediaryNode, points);
			MediaryNode = null;
			XmlElement xmlElement = this.XmlDoc.CreateElement("Offset");
			xmlElement.InnerText = offset.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("NoOfSegments");
			xmlElement.InnerText = numberOfSegments.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Tension");
			xmlElement.InnerText = tension.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlNode = null;
		}

		/// <summary>
		/// Outline only, so the Brush wrapper in the DrawEllipse element stays empty.
		/// </summary>
		protected internal override void DrawEllipse(Pen pen, float x, float y, float width, float height)
		{
			this.WriteDrawEllipseString(pen, null, x, y, width, height);
		}

		/// <summary>
		/// Records the pen and both end points; a pen is required because WritePen is called
		/// directly.
		/// </summary>
		protected internal override void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawLine", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePen(ref MediaryNode, pen);
			MediaryNode = null;
			XmlElement xmlElement = this.XmlDoc.CreateElement("X1");
			xmlElement.InnerText = x1.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y1");
			xmlElement.InnerText = y1.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("X2");
			xmlElement.InnerText = x2.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y2");
			xmlElement.InnerText = y2.ToString();
			xmlNode.AppendChild(xmlElement);
		}

		/// <summary>
		/// Records the pen and the connected points in order; a pen is required here as well.
		/// </summary>
		protected internal override void DrawLines(Pen pen, PointF[] points)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawLines", "");
			this.Root.AppendChild(xmlNode);
			XmlNode MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Pen", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePen(ref MediaryNode, pen);
			MediaryNode = null;
			MediaryNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "Points", "");
			xmlNode.AppendChild(MediaryNode);
			this.WritePoints(ref MediaryNode, points);
			MediaryNode = null;
		}

		/// <summary>
		/// Outline only: the brush argument is null, so only the Pen wrapper is filled.
		/// </summary>
		protected internal override void DrawRectangle(Pen pen, float x, float y, float width, float height)
		{
			this.WriteDrawRectangleString(pen, null, x, y, width, height);
		}

		/// <summary>
		/// Outline only: each rectangle is listed and the Brush wrapper stays empty.
		/// </summary>
		protected internal override void DrawRectangles(Pen pen, RectangleF[] rects)
		{
			this.WriteDrawRectanglesString(pen, null, rects);
		}

		/// <summary>
		/// A point origin becomes a layout rectangle with zero width and height, so the record
		/// always has the four rectangle fields; (10, 20) gives X=10, Y=20, Width=0, Height=0.
		/// </summary>
		protected internal override void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
		{
			this.WriteTextString(s, font, brush, new RectangleF(x, y, 0f, 0f), format);
		}

		protected internal override void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.WriteTextString(s, font, brush, layoutRectangle, format);
		}

		/// <summary>
		/// Outline only: the helper gets a null brush.
		/// </summary>
		protected internal override void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			this.WriteDrawPieString(pen, null, x, y, width, height, startAngle, sweepAngle);
		}

		/// <summary>
		/// Outline only: the helper gets a null brush.
		/// </summary>
		protected internal override void DrawPolygon(Pen pen, PointF[] points)
		{
			this.WriteDrawPolygonString(pen, null, points);
		}

		/// <summary>
		/// Draws the image into a new metafile at the requested position and size, then passes that
		/// metafile to the unscaled overload. The hidden Form is there only to supply a screen
		/// device context as the metafile's reference device.
		/// </summary>
		protected internal override void DrawImage(Image image, float x, float y, float width, float height)
		{
			Form form = new Form();
			MemoryStream stream = new MemoryStream();
			Graphics formGraphics = form.CreateGraphics();
			IntPtr hdc = formGraphics.GetHdc();
			Metafile metafile = new Metafile(stream, hdc);
			// The device context is released as soon as the metafile has been created, before any
			// drawing into the metafile starts.
			formGraphics.ReleaseHdc(hdc);
			formGraphics.Dispose();
			Graphics graphics = Graphics.FromImage(metafile);
			graphics.DrawImage(image, x, y, width, height);
			graphics.Dispose();
			graphics = null;
			form.Dispose();
			form = null;
			// The unscaled overload stores the metafile as PNG Base64, and the metafile is
			// disposed once the record is written.
			this.DrawImage(metafile, x, y);
			metafile.Dispose();
		}

		/// <summary>
		/// Records the image data first and then the X and Y position, all under a DrawImage
		/// element.
		/// </summary>
		protected internal override void DrawImage(Image image, float x, float y)
		{
			XmlNode xmlNode = this.XmlDoc.CreateNode(XmlNodeType.Element, "DrawImage", "");
			this.Root.AppendChild(xmlNode);
			this.WriteImage(ref xmlNode, image);
			XmlElement xmlElement = this.XmlDoc.CreateElement("X");
			xmlElement.InnerText = x.ToString();
			xmlNode.AppendChild(xmlElement);
			xmlElement = this.XmlDoc.CreateElement("Y");
			xmlElement.InnerText = y.ToString();
			xmlNode.AppendChild(xmlElement);
		}

		/// <summary>
		/// The text is recorded like ordinary text, as a DrawString element with a zero-size layout
		/// rectangle.
		/// </summary>
		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, float x, float y, StringFormat format)
		{
			this.DrawString(s, font, brush, x, y, format);
		}

		/// <summary>
		/// The text is recorded like ordinary text, as a DrawString element with the given layout
		/// rectangle.
		/// </summary>
		protected internal override void DrawHyperlink(string s, string href, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			this.DrawString(s, font, brush, layoutRectangle, format);
		}

		/// <summary>
		/// This method takes fillmode before tension while the helper takes tension first, so the
		/// arguments are swapped to match; the pen is null.
		/// </summary>
		protected internal override void FillClosedCurve(Brush brush, PointF[] points, FillMode fillmode, float tension)
		{
			this.WriteDrawClosedCurveString(null, brush, points, tension, fillmode);
		}

		/// <summary>
		/// Fill only: the pen is null, so the Pen wrapper stays empty and the brush is written.
		/// </summary>
		protected internal override void FillEllipse(Brush brush, float x, float y, float width, float height)
		{
			this.WriteDrawEllipseString(null, brush, x, y, width, height);
		}

		/// <summary>
		/// Fill only: the null pen leaves an empty Pen wrapper in the DrawPie element.
		/// </summary>
		protected internal override void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			this.WriteDrawPieString(null, brush, x, y, width, height, startAngle, sweepAngle);
		}

		/// <summary>
		/// Fill only, through the polygon helper with a null pen; the result is a DrawPolygon
		/// element whose Brush wrapper holds the fill.
		/// </summary>
		protected internal override void FillPolygon(Brush brush, PointF[] points, FillMode fillMode)
		{
			this.WriteDrawPolygonString(null, brush, points);
		}

		/// <summary>
		/// Fill only: the DrawRectangle record gets the brush and an empty Pen wrapper.
		/// </summary>
		protected internal override void FillRectangle(Brush brush, float x, float y, float width, float height)
		{
			this.WriteDrawRectangleString(null, brush, x, y, width, height);
		}

		/// <summary>
		/// Fill only: the rectangles are listed under Rectangles and the brush goes under Brush.
		/// </summary>
		protected internal override void FillRectangles(Brush brush, RectangleF[] rects)
		{
			this.WriteDrawRectanglesString(null, brush, rects);
		}
	}
}
