/*
 * Reads a text size from the third argument and sets it, along with a blue text color, then passes
 * INPUT and OUTPUT to TransformFile, printing each call's integer result.
 */
using System;
using System.Globalization;
using dradeno.DebenuPDFLibraryDLL1212;

namespace Example
{
    // Usage: Example INPUT OUTPUT TEXTSIZE. Sets a text style, then writes INPUT to OUTPUT through TransformFile.
    internal static class Example
    {
        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Example INPUT OUTPUT TEXTSIZE");
                return 2;
            }
            PDFLibrary library = new PDFLibrary("DebenuPDFLibraryDLL1212.dll");
            Console.WriteLine("Unlocked: " + library.Unlocked());
            // Invariant culture makes "1.5" parse the same in every locale; text that is not a
            // number throws FormatException.
            Console.WriteLine("SetTextSize: " + library.SetTextSize(double.Parse(args[2], CultureInfo.InvariantCulture)));
            Console.WriteLine("SetTextColor: " + library.SetTextColor(0, 0, 1));
            Console.WriteLine("TransformFile: " + library.TransformFile(args[0], "", args[1], 0, 0));
            return 0;
        }
    }
}
