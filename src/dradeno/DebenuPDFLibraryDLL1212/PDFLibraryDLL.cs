/*
 * Loads the native PDF library at run time and binds each of its exports to a managed delegate so
 * PDFLibrary can call it. The PDFLibrary constructor tries to load the file. On success it builds
 * a PDFLibraryDLL, whose constructor walks its own public fields and fills each with a delegate
 * for the export of the same name. It then asks the library for an instance ID, which is the first
 * argument of every other export, so it must exist before any other call. When loading fails, both
 * fields keep their defaults.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace dradeno.DebenuPDFLibraryDLL1212
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// Null when the file could not be loaded; every binding is reached through it.
        /// </summary>
        private PDFLibraryDLL dll;
        /// <summary>
        /// Instance handle returned by CreateLibrary and passed as the first argument of every
        /// other export; it is zero until then and stays zero if loading fails.
        /// </summary>
        private int instanceID;

        public PDFLibrary(string DLLFileName)
        {
            IntPtr handle;
            // TryLoad reports failure as false instead of throwing, so a missing or unloadable
            // file leaves the object without bindings; a null search path falls back to the
            // assembly's search settings.
            if (NativeLibrary.TryLoad(DLLFileName, typeof(PDFLibrary).Assembly, null, out handle))
            {
                // Binding can still throw here, because the PDFLibraryDLL constructor looks up
                // every export and fails if any one is absent.
                this.dll = new PDFLibraryDLL(handle);
                this.instanceID = this.dll.DebenuPDFLibraryCreateLibrary();
            }
        }
    }

    // The native library's exports, one field each, named as the library exports them.
    internal class PDFLibraryDLL
    {
        /// <summary>
        /// Each delegate type fixes the native argument list shared by the exports declared with
        /// it; all but CallNone take the instance ID first, and every one returns an int except
        /// CallCreateBuffer.
        /// </summary>
        public delegate int CallNone();
        public delegate int CallInstance(int InstanceID);
        public delegate int CallInt(int InstanceID, int Value);
        public delegate int CallIntInt(int InstanceID, int First, int Second);
        public delegate int CallIntDoubleDouble(int InstanceID, int Options, double First, double Second);
        public delegate int CallDouble(int InstanceID, double Value);
        public delegate int CallDoubleDouble(int InstanceID, double First, double Second);
        public delegate int CallRGB(int InstanceID, double Red, double Green, double Blue);
        public delegate int CallDouble4(int InstanceID, double First, double Second, double Third, double Fourth);
        public delegate int CallString(int InstanceID, string Value);
        public delegate int CallStringInt(int InstanceID, string Name, int Value);
        public delegate int CallStringIntInt(int InstanceID, string Name, int First, int Second);
        public delegate int CallStringDouble(int InstanceID, string Name, double Value);
        public delegate int CallStringRGB(int InstanceID, string Name, double Red, double Green, double Blue);
        public delegate int CallStringString(int InstanceID, string Name, string Value);
        public delegate int CallStringStringIntInt(int InstanceID, string Key, string FileName, int Location, int Options);
        /// <summary>
        /// The data goes over as a raw native pointer rather than a managed array, so the memory
        /// behind it must stay valid for the whole call.
        /// </summary>
        public delegate int CallStringBufferIntInt(int InstanceID, string Key, IntPtr Buffer, int Location, int Options);
        public delegate int CallTransformFile(int InstanceID, string InputFileName, string Password, string OutputFileName, int TransformType, int Options);
        public delegate int CallSignFile(int InstanceID, string InputFileName, string OpenPassword, string SignatureFieldName, string OutputFileName, string PFXFileName, string PFXPassword, string Reason, string Location, string ContactInfo);
        public delegate int CallTableRange(int InstanceID, int TableID, int First, int Last, double Value);
        public delegate int CallTableCells(int InstanceID, int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double Value);
        public delegate int CallTableRGB(int InstanceID, int TableID, int ThinBorders, double Red, double Green, double Blue);
        public delegate int CallTableCMYK(int InstanceID, int TableID, int ThinBorders, double C, double M, double Y, double K);
        public delegate IntPtr CallCreateBuffer(int InstanceID, int Size);
        public delegate int CallAddToBuffer(int InstanceID, IntPtr Buffer, IntPtr Data, int Length);
        public delegate int CallBuffer(int InstanceID, IntPtr Buffer);
        public delegate int CallBufferInt(int InstanceID, IntPtr Buffer, int Options);

        /// <summary>
        /// Field names must match the export names exactly, because the constructor uses each name
        /// as the export to look up; renaming a field, or adding a public one without a matching
        /// export, makes construction throw.
        /// </summary>
        public CallNone DebenuPDFLibraryCreateLibrary;
        public CallInstance DebenuPDFLibraryStringResultLength, DebenuPDFLibraryTestTempPath, DebenuPDFLibraryUnlocked;
        public CallInt DebenuPDFLibrarySetTextAlign, DebenuPDFLibrarySetTextHighlight, DebenuPDFLibrarySetTextMode, DebenuPDFLibrarySetTextUnderline,
            DebenuPDFLibrarySetTransparency, DebenuPDFLibrarySplitPageText, DebenuPDFLibraryUpdateAndFlattenFormField,
            DebenuPDFLibraryUpdateAppearanceStream, DebenuPDFLibraryUseKerning, DebenuPDFLibraryUseUnsafeContentStreams;
        public CallIntInt DebenuPDFLibrarySetTextExtractionOptions, DebenuPDFLibrarySetViewerPreferences;
        public CallIntDoubleDouble DebenuPDFLibrarySetTextExtractionScaling;
        public CallDouble DebenuPDFLibrarySetTextCharSpacing, DebenuPDFLibrarySetTextExtractionWordGap, DebenuPDFLibrarySetTextRise,
            DebenuPDFLibrarySetTextScaling, DebenuPDFLibrarySetTextSize, DebenuPDFLibrarySetTextSpacing, DebenuPDFLibrarySetTextUnderlineDistance,
            DebenuPDFLibrarySetTextUnderlineWidth, DebenuPDFLibrarySetTextWordSpacing;
        public CallDoubleDouble DebenuPDFLibrarySetTextUnderlineDash, DebenuPDFLibraryStartPath;
        public CallRGB DebenuPDFLibrarySetTextColor, DebenuPDFLibrarySetTextHighlightColor, DebenuPDFLibrarySetTextUnderlineColor;
        public CallDouble4 DebenuPDFLibrarySetTextColorCMYK, DebenuPDFLibrarySetTextHighlightColorCMYK, DebenuPDFLibrarySetTextUnderlineColorCMYK,
            DebenuPDFLibrarySetTextExtractionArea;
        public CallString DebenuPDFLibrarySetTempFile, DebenuPDFLibrarySetTempPath, DebenuPDFLibrarySetTextShader, DebenuPDFLibraryUnlockKey,
            DebenuPDFLibraryUpdateTrueTypeSubsettedFont;
        public CallStringInt DebenuPDFLibrarySetXFAFormFieldAccess, DebenuPDFLibrarySetXFAFormFieldBorderPresence;
        public CallStringIntInt DebenuPDFLibrarySetupCustomPrinter;
        public CallStringDouble DebenuPDFLibrarySetTextColorSep, DebenuPDFLibrarySetTextHighlightColorSep, DebenuPDFLibrarySetTextUnderlineColorSep,
            DebenuPDFLibrarySetTextUnderlineCustomDash, DebenuPDFLibrarySetXFAFormFieldBorderWidth;
        public CallStringRGB DebenuPDFLibrarySetXFAFormFieldBorderColor;
        public CallStringString DebenuPDFLibrarySetXFAFormFieldValue;
        public CallStringStringIntInt DebenuPDFLibraryStoreCustomDataFromFile;
        public CallStringBufferIntInt DebenuPDFLibraryStoreCustomDataFromString;
        public CallTransformFile DebenuPDFLibraryTransformFile;
        public CallSignFile DebenuPDFLibrarySignFile;
        public CallTableRange DebenuPDFLibrarySetTableColumnWidth, DebenuPDFLibrarySetTableRowHeight;
        public CallTableCells DebenuPDFLibrarySetTableCellTextSize;
        public CallTableRGB DebenuPDFLibrarySetTableThinBorders;
        public CallTableCMYK DebenuPDFLibrarySetTableThinBordersCMYK;
        public CallCreateBuffer DebenuPDFLibraryCreateBuffer;
        public CallAddToBuffer DebenuPDFLibraryAddToBuffer;
        public CallBuffer DebenuPDFLibraryReleaseBuffer;
        public CallBufferInt DebenuPDFLibrarySetXFAFromString;

        public PDFLibraryDLL(IntPtr Handle)
        {
            // GetFields returns only public fields, so every binding here must stay public to be
            // filled; the order they come back in does not matter, since each is set on its own.
            foreach (FieldInfo field in this.GetType().GetFields())
            {
                // GetExport throws EntryPointNotFoundException when the name is missing, and
                // GetDelegateForFunctionPointer takes the field's delegate type as the native
                // signature, so a mismatched argument list is not caught here and only shows when
                // the delegate is called.
                field.SetValue(this, Marshal.GetDelegateForFunctionPointer(NativeLibrary.GetExport(Handle, field.Name), field.FieldType));
            }
        }
    }
}
