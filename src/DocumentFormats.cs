namespace JalnoTra.DigitalDocumentCreation {
    /// <summary>
    /// Available formats of settings
    /// </summary>
    public enum DocumentFormats {
        /// <summary>Portable Document Format</summary>
        PDF,
        /// <summary>Spreadsheet, 2003 XML format</summary>
        XML,
        /// <summary>HTML</summary>
        HTML,
        /// <summary>Microsoft Word file format</summary>
        DOC,
        /// <summary>Microsoft Excel file format</summary>
        EXCEL,
        /// <summary>Windows Bitmap File format</summary>
        BMP,
        /// <summary>Windows Enhanced Metafile format</summary>
        EMF,
        /// <summary>Exchangeable Image File format</summary>
        Exif,
        /// <summary>Graphics Interchange File format</summary>
        GIF,
        /// <summary>Joint Photographic Experts Group format</summary>
        JPEG,
        /// <summary>Portable Network Graphics format</summary>
        PNG,
        /// <summary>Tag Image File format</summary>
        TIFF,
        /// <summary>Windows Metafile format</summary>
        WMF,
    };
}
