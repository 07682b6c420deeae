/*
 * Forwards each public call to the native PDF library held in the dll field, passing instanceID
 * first and the caller's arguments unchanged, and returns the native integer result. Every method
 * checks dll for null first; when it is null nothing is called and 0 comes back, so a 0 cannot
 * tell a missing library apart from a native result of 0. No method here validates ranges, indexes
 * or colour values, so any checking is left to the native side. The two byte-array methods stage
 * their data in a native buffer that is created, filled, used and released within the single call.
 */
using System;
using System.Runtime.InteropServices;

namespace dradeno.DebenuPDFLibraryDLL1212
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// Passes a rectangular cell range from FirstRow/FirstColumn to LastRow/LastColumn; the
        /// managed side neither orders nor bounds-checks the corners, so a range such as rows 5 to
        /// 2 reaches the native call as given.
        /// </summary>
        public int SetTableCellTextSize(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double NewTextSize)
        {
            // Starting at 0 is what makes the null-dll path return 0 rather than any native code;
            // every wrapper below repeats this shape.
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTableCellTextSize(this.instanceID, TableID, FirstRow, FirstColumn, LastRow, LastColumn, NewTextSize);
            }
            return result;
        }

        /// <summary>
        /// Takes a first and last column and one width for that span, all forwarded without checks.
        /// </summary>
        public int SetTableColumnWidth(int TableID, int FirstColumn, int LastColumn, double NewWidth)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTableColumnWidth(this.instanceID, TableID, FirstColumn, LastColumn, NewWidth);
            }
            return result;
        }

        public int SetTableRowHeight(int TableID, int FirstRow, int LastRow, double NewHeight)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTableRowHeight(this.instanceID, TableID, FirstRow, LastRow, NewHeight);
            }
            return result;
        }

        /// <summary>
        /// ThinBorders is an int flag passed through as is, with the border colour given as three
        /// RGB doubles; the CMYK variant below takes the same flag with four colour components
        /// instead.
        /// </summary>
        public int SetTableThinBorders(int TableID, int ThinBorders, double Red, double Green, double Blue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTableThinBorders(this.instanceID, TableID, ThinBorders, Red, Green, Blue);
            }
            return result;
        }

        public int SetTableThinBordersCMYK(int TableID, int ThinBorders, double C, double M, double Y, double K)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTableThinBordersCMYK(this.instanceID, TableID, ThinBorders, C, M, Y, K);
            }
            return result;
        }

        /// <summary>
        /// SetTempFile and SetTempPath pass the string straight to the native side; no existence
        /// check or path normalising happens here, and TestTempPath further down only reports the
        /// native result.
        /// </summary>
        public int SetTempFile(string FileName)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTempFile(this.instanceID, FileName);
            }
            return result;
        }

        public int SetTempPath(string NewPath)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTempPath(this.instanceID, NewPath);
            }
            return result;
        }

        /// <summary>
        /// TextAlign is an int code forwarded unchanged; the managed side accepts any int.
        /// </summary>
        public int SetTextAlign(int TextAlign)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextAlign(this.instanceID, TextAlign);
            }
            return result;
        }

        public int SetTextCharSpacing(double CharSpacing)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextCharSpacing(this.instanceID, CharSpacing);
            }
            return result;
        }

        /// <summary>
        /// Text, highlight and underline colours each come in three forms, RGB, CMYK and a named
        /// separation with a tint, and each form is a separate native entry point with the same
        /// null-dll behaviour.
        /// </summary>
        public int SetTextColor(double Red, double Green, double Blue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextColor(this.instanceID, Red, Green, Blue);
            }
            return result;
        }

        public int SetTextColorCMYK(double C, double M, double Y, double K)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextColorCMYK(this.instanceID, C, M, Y, K);
            }
            return result;
        }

        /// <summary>
        /// ColorName is marshalled as a string together with Tint; an unknown name is not caught
        /// here.
        /// </summary>
        public int SetTextColorSep(string ColorName, double Tint)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextColorSep(this.instanceID, ColorName, Tint);
            }
            return result;
        }

        /// <summary>
        /// Left, Top, Width and Height are forwarded as four doubles; the managed side does not
        /// convert Width and Height into a right or bottom edge.
        /// </summary>
        public int SetTextExtractionArea(double Left, double Top, double Width, double Height)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextExtractionArea(this.instanceID, Left, Top, Width, Height);
            }
            return result;
        }

        /// <summary>
        /// OptionID selects which option NewValue applies to; both are plain ints, so each option
        /// needs its own call.
        /// </summary>
        public int SetTextExtractionOptions(int OptionID, int NewValue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextExtractionOptions(this.instanceID, OptionID, NewValue);
            }
            return result;
        }

        /// <summary>
        /// Options is passed next to separate horizontal and vertical factors, so both axes can
        /// differ in one call.
        /// </summary>
        public int SetTextExtractionScaling(int Options, double Horizontal, double Vertical)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextExtractionScaling(this.instanceID, Options, Horizontal, Vertical);
            }
            return result;
        }

        public int SetTextExtractionWordGap(double NewWordGap)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextExtractionWordGap(this.instanceID, NewWordGap);
            }
            return result;
        }

        /// <summary>
        /// Highlight is an int switch; the colour is set separately through the three
        /// SetTextHighlightColor methods.
        /// </summary>
        public int SetTextHighlight(int Highlight)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextHighlight(this.instanceID, Highlight);
            }
            return result;
        }

        public int SetTextHighlightColor(double Red, double Green, double Blue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextHighlightColor(this.instanceID, Red, Green, Blue);
            }
            return result;
        }

        public int SetTextHighlightColorCMYK(double C, double M, double Y, double K)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextHighlightColorCMYK(this.instanceID, C, M, Y, K);
            }
            return result;
        }

        public int SetTextHighlightColorSep(string ColorName, double Tint)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextHighlightColorSep(this.instanceID, ColorName, Tint);
            }
            return result;
        }

        /// <summary>
        /// TextMode is a plain int code; no enum or range limits it before the native call.
        /// </summary>
        public int SetTextMode(int TextMode)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextMode(this.instanceID, TextMode);
            }
            return result;
        }

        public int SetTextRise(double Rise)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextRise(this.instanceID, Rise);
            }
            return result;
        }

        /// <summary>
        /// ScalePercentage is a double passed unchanged, so a value such as 150.0 reaches the
        /// native call exactly as written.
        /// </summary>
        public int SetTextScaling(double ScalePercentage)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextScaling(this.instanceID, ScalePercentage);
            }
            return result;
        }

        /// <summary>
        /// ShaderName is passed as a string, not an ID, unlike most setters here that take ints.
        /// </summary>
        public int SetTextShader(string ShaderName)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextShader(this.instanceID, ShaderName);
            }
            return result;
        }

        /// <summary>
        /// SetTextSize and SetTableCellTextSize both take a double size; the table variant applies
        /// it to a cell range instead.
        /// </summary>
        public int SetTextSize(double TextSize)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextSize(this.instanceID, TextSize);
            }
            return result;
        }

        public int SetTextSpacing(double Spacing)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextSpacing(this.instanceID, Spacing);
            }
            return result;
        }

        /// <summary>
        /// Underline is an int switch; the colour, dash, distance and width of the underline each
        /// have their own setter below.
        /// </summary>
        public int SetTextUnderline(int Underline)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderline(this.instanceID, Underline);
            }
            return result;
        }

        public int SetTextUnderlineColor(double Red, double Green, double Blue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderlineColor(this.instanceID, Red, Green, Blue);
            }
            return result;
        }

        public int SetTextUnderlineColorCMYK(double C, double M, double Y, double K)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderlineColorCMYK(this.instanceID, C, M, Y, K);
            }
            return result;
        }

        public int SetTextUnderlineColorSep(string ColorName, double Tint)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderlineColorSep(this.instanceID, ColorName, Tint);
            }
            return result;
        }

        /// <summary>
        /// DashPattern is a string and DashPhase a double offset; SetTextUnderlineDash below takes
        /// a simpler on/off pair of lengths instead.
        /// </summary>
        public int SetTextUnderlineCustomDash(string DashPattern, double DashPhase)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderlineCustomDash(this.instanceID, DashPattern, DashPhase);
            }
            return result;
        }

        public int SetTextUnderlineDash(double DashOn, double DashOff)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderlineDash(this.instanceID, DashOn, DashOff);
            }
            return result;
        }

        public int SetTextUnderlineDistance(double UnderlineDistance)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderlineDistance(this.instanceID, UnderlineDistance);
            }
            return result;
        }

        public int SetTextUnderlineWidth(double UnderlineWidth)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextUnderlineWidth(this.instanceID, UnderlineWidth);
            }
            return result;
        }

        public int SetTextWordSpacing(double WordSpacing)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTextWordSpacing(this.instanceID, WordSpacing);
            }
            return result;
        }

        /// <summary>
        /// Transparency is an int, unlike the double colour components elsewhere, and is not
        /// clamped here.
        /// </summary>
        public int SetTransparency(int Transparency)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetTransparency(this.instanceID, Transparency);
            }
            return result;
        }

        /// <summary>
        /// iOption and NewValue work as an option/value pair, like SetTextExtractionOptions.
        /// </summary>
        public int SetViewerPreferences(int iOption, int NewValue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetViewerPreferences(this.instanceID, iOption, NewValue);
            }
            return result;
        }

        /// <summary>
        /// Each XFA setter names its field by XFAFieldName; the string is passed unchanged, so a
        /// wrong name shows up only in the native result.
        /// </summary>
        public int SetXFAFormFieldAccess(string XFAFieldName, int NewAccess)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetXFAFormFieldAccess(this.instanceID, XFAFieldName, NewAccess);
            }
            return result;
        }

        public int SetXFAFormFieldBorderColor(string XFAFieldName, double Red, double Green, double Blue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetXFAFormFieldBorderColor(this.instanceID, XFAFieldName, Red, Green, Blue);
            }
            return result;
        }

        public int SetXFAFormFieldBorderPresence(string XFAFieldName, int NewPresence)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetXFAFormFieldBorderPresence(this.instanceID, XFAFieldName, NewPresence);
            }
            return result;
        }

        public int SetXFAFormFieldBorderWidth(string XFAFieldName, double BorderWidth)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetXFAFormFieldBorderWidth(this.instanceID, XFAFieldName, BorderWidth);
            }
            return result;
        }

        /// <summary>
        /// Both the field name and the new value are strings; the value is not converted or trimmed
        /// here.
        /// </summary>
        public int SetXFAFormFieldValue(string XFAFieldName, string NewValue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetXFAFormFieldValue(this.instanceID, XFAFieldName, NewValue);
            }
            return result;
        }

        /// <summary>
        /// Copies Source into a native buffer because the native call takes a buffer handle, not
        /// the managed array.
        /// </summary>
        public int SetXFAFromString(byte[] Source, int Options)
        {
            int result = 0;
            if (this.dll != null)
            {
                // Pinning stops the garbage collector from moving Source while AddrOfPinnedObject
                // hands its address to the native copy.
                GCHandle handle = GCHandle.Alloc(Source, GCHandleType.Pinned);
                IntPtr buffer = this.dll.DebenuPDFLibraryCreateBuffer(this.instanceID, Source.Length);
                // The byte count comes from Source.Length, so the whole array is copied; an empty
                // array gives a length of 0.
                this.dll.DebenuPDFLibraryAddToBuffer(this.instanceID, buffer, handle.AddrOfPinnedObject(), Source.Length);
                result = this.dll.DebenuPDFLibrarySetXFAFromString(this.instanceID, buffer, Options);
                // The buffer is released only after the consuming call returns, and the pin is
                // freed last, once the copy no longer needs the array's address.
                this.dll.DebenuPDFLibraryReleaseBuffer(this.instanceID, buffer);
                handle.Free();
            }
            return result;
        }

        /// <summary>
        /// CustomPrinterName plus a Setting/NewValue pair lets one method set many printer settings
        /// by code.
        /// </summary>
        public int SetupCustomPrinter(string CustomPrinterName, int Setting, int NewValue)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySetupCustomPrinter(this.instanceID, CustomPrinterName, Setting, NewValue);
            }
            return result;
        }

        /// <summary>
        /// All nine strings, passwords included, are forwarded as plain managed strings in one
        /// call; the input and output file names are separate arguments.
        /// </summary>
        public int SignFile(string InputFileName, string OpenPassword, string SignatureFieldName, string OutputFileName, string PFXFileName, string PFXPassword, string Reason, string Location, string ContactInfo)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySignFile(this.instanceID, InputFileName, OpenPassword, SignatureFieldName, OutputFileName, PFXFileName, PFXPassword, Reason, Location, ContactInfo);
            }
            return result;
        }

        public int SplitPageText(int Options)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibrarySplitPageText(this.instanceID, Options);
            }
            return result;
        }

        /// <summary>
        /// StartPath takes only a starting point, given as two doubles.
        /// </summary>
        public int StartPath(double StartX, double StartY)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryStartPath(this.instanceID, StartX, StartY);
            }
            return result;
        }

        /// <summary>
        /// Key, FileName, Location and Options are forwarded as given; the from-string variant
        /// below takes the data as bytes.
        /// </summary>
        public int StoreCustomDataFromFile(string Key, string FileName, int Location, int Options)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryStoreCustomDataFromFile(this.instanceID, Key, FileName, Location, Options);
            }
            return result;
        }

        /// <summary>
        /// Follows the same pin, create, add, call, release and free sequence as SetXFAFromString,
        /// with Key, Location and Options passed next to the buffer.
        /// </summary>
        public int StoreCustomDataFromString(string Key, byte[] NewValue, int Location, int Options)
        {
            int result = 0;
            if (this.dll != null)
            {
                GCHandle handle = GCHandle.Alloc(NewValue, GCHandleType.Pinned);
                IntPtr buffer = this.dll.DebenuPDFLibraryCreateBuffer(this.instanceID, NewValue.Length);
                this.dll.DebenuPDFLibraryAddToBuffer(this.instanceID, buffer, handle.AddrOfPinnedObject(), NewValue.Length);
                // Key goes in as a string, while the value goes in by the buffer handle, not the
                // managed array.
                result = this.dll.DebenuPDFLibraryStoreCustomDataFromString(this.instanceID, Key, buffer, Location, Options);
                this.dll.DebenuPDFLibraryReleaseBuffer(this.instanceID, buffer);
                handle.Free();
            }
            return result;
        }

        /// <summary>
        /// Returns only the native length value; no string is read back in this method.
        /// </summary>
        public int StringResultLength()
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryStringResultLength(this.instanceID);
            }
            return result;
        }

        /// <summary>
        /// Takes no arguments beyond instanceID; its result is the native value, or 0 when there is
        /// no dll.
        /// </summary>
        public int TestTempPath()
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryTestTempPath(this.instanceID);
            }
            return result;
        }

        /// <summary>
        /// TransformType and Options are plain ints forwarded unchanged along with the two file
        /// names and the password.
        /// </summary>
        public int TransformFile(string InputFileName, string Password, string OutputFileName, int TransformType, int Options)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryTransformFile(this.instanceID, InputFileName, Password, OutputFileName, TransformType, Options);
            }
            return result;
        }

        /// <summary>
        /// LicenseKey is passed unchanged; Unlocked below only reads back the native state and
        /// changes nothing in this class.
        /// </summary>
        public int UnlockKey(string LicenseKey)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryUnlockKey(this.instanceID, LicenseKey);
            }
            return result;
        }

        public int Unlocked()
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryUnlocked(this.instanceID);
            }
            return result;
        }

        /// <summary>
        /// Index picks the form field; it is not range-checked here, and the same holds for
        /// UpdateAppearanceStream.
        /// </summary>
        public int UpdateAndFlattenFormField(int Index)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryUpdateAndFlattenFormField(this.instanceID, Index);
            }
            return result;
        }

        public int UpdateAppearanceStream(int Index)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryUpdateAppearanceStream(this.instanceID, Index);
            }
            return result;
        }

        /// <summary>
        /// SubsetChars holds the characters passed for the subset and is sent as one managed
        /// string.
        /// </summary>
        public int UpdateTrueTypeSubsettedFont(string SubsetChars)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryUpdateTrueTypeSubsettedFont(this.instanceID, SubsetChars);
            }
            return result;
        }

        /// <summary>
        /// Kern is an int flag, not a bool, so any int reaches the native call.
        /// </summary>
        public int UseKerning(int Kern)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryUseKerning(this.instanceID, Kern);
            }
            return result;
        }

        /// <summary>
        /// SafetyLevel is an int forwarded as given; like every method in this class, it returns 0
        /// without calling anything when dll is null.
        /// </summary>
        public int UseUnsafeContentStreams(int SafetyLevel)
        {
            int result = 0;
            if (this.dll != null)
            {
                result = this.dll.DebenuPDFLibraryUseUnsafeContentStreams(this.instanceID, SafetyLevel);
            }
            return result;
        }
    }
}
