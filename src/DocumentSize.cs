using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace JalnoTra.DigitalDocumentCreation
{
/// <summary>
/// Provides predefined paper size values
/// </summary>
public enum DocumentSize {
        /// <summary>Size 420 x 297 mm (16.54 x 11.69 inches)</summary>
        A3,
        /// <summary>Size 210 x 297 mm (8.27 x 11.69 inches)</summary>
        A4,
        /// <summary>Size 148 x 210 mm (5.83 x 8.27 inches)</summary>
        A5,
        /// <summary>Size 182 x 257 mm (7.17 x 10.12 inches)</summary>
        B5,
        /// <summary>7 1/4 x 10 1/2 inches</summary>
        Executive,
        /// <summary>Size 8 1/2 x 14 inches</summary>
        Legal,
        /// <summary>Size 8 1/2 x 11 inches</summary>
        Letter,
        /// <summary>Size 5 1/2 x 8 1/2 inches </summary>
        Statement,
        /// <summary>Size 11 x 17 inches </summary>
        Tabloid,
        /// <summary>Any size defined by user</summary>
        Custom
    };
}
