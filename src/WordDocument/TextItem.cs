/*
 * Serializable holder for one drawn text run: its position, bounds, color, font, format and
 * optional hyperlink text. New items default to 10-point Arial, no hyperlink and an empty link.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation.WordDocument
{
   [Serializable()]
   internal sealed class TextItem
   {
      public TextItem()
      {
         Font = new Font("Arial",10);
         IsHyperlink = false;
         linkText = "";
      }

      //Position of drawn text in the stream.
      public long X;
      public long Y;
 
      //Drawing properties.
      public Rectangle rect;

      public Color Color;
      public String WideText;
      public Font Font;
      public StringFormat format;

      //hyperlink related properties.
      public String linkText;
      public bool IsHyperlink;
   }
}
