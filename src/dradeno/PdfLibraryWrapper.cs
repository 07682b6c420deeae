/*
 * Declares a wrapper holding a PDFLibrary field, and a module whose StartLib sets
 * ModulAPIPublic.Version through the cached string decoder.
 */
using System.Runtime.InteropServices;
using dradeno.DebenuPDFLibraryDLL1212;
using Microsoft.VisualBasic.CompilerServices;

namespace dradeno
{
    [ComVisible(false)]
    public class PdfLibraryWrapper
    {
        private PDFLibrary QP;
        private object PL;

        private string LibVers;
    }

    [StandardModule]
    internal sealed class ModuleLib
    {
        private static PDFLibrary QP;

        public static void StartLib()
        {
            ModulAPIPublic.Version = NativeStringTable.StringHolder.GetString(989, 1879087496, "");
        }
    }
}
