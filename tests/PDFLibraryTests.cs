/*
 * Checks the wrapper against the native library by asserting the integer each call returns: 1 for
 * an accepted setting and 0 for a rejected one. Most tests pair a valid value with one just past a
 * limit. xUnit builds a new class instance for every test, so each test gets its own PDFLibrary
 * and its own instance ID, and the file tests create their inputs in the system temp folder
 * through TempFile.
 */
using System;
using System.IO;
using System.Text;
using dradeno.DebenuPDFLibraryDLL1212;
using Xunit;

namespace Tests
{
    public class PDFLibraryTests
    {
        /// <summary>
        /// Loaded by file name alone, so every test that expects 1 needs the native DLL on the
        /// default search path.
        /// </summary>
        private readonly PDFLibrary library = new PDFLibrary("DebenuPDFLibraryDLL1212.dll");

        /// <summary>
        /// GetTempFileName creates an empty file with a unique name and WriteAllText then
        /// overwrites it, so each call returns a fresh path holding exactly Text.
        /// </summary>
        private static string TempFile(string Text)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, Text);
            return fileName;
        }

        [Fact]
        public void LibraryThatCannotBeLoadedAnswersZero()
        {
            // TryLoad fails for this name, so the object has no bindings and no instance ID; the
            // test expects calls of each shape, including the byte-array one, to answer 0 rather
            // than throw.
            PDFLibrary missing = new PDFLibrary("NoSuchLibrary.dll");
            Assert.Equal(0, missing.SetTextSize(12));
            Assert.Equal(0, missing.TestTempPath());
            Assert.Equal(0, missing.SetXFAFromString(Encoding.UTF8.GetBytes("<xdp/>"), 0));
        }

        [Fact]
        public void LicenceStaysLocked()
        {
            // The test expects an arbitrary key to be refused and the library to report itself
            // still locked afterwards.
            Assert.Equal(0, this.library.UnlockKey("any key"));
            Assert.Equal(0, this.library.Unlocked());
        }

        [Fact]
        public void TempStorage()
        {
            Assert.Equal(1, this.library.TestTempPath());
            // Order matters: pointing the temp path at a GUID folder that was never created makes
            // TestTempPath answer 0, and only restoring the system temp folder brings 1 back.
            Assert.Equal(1, this.library.SetTempPath(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
            Assert.Equal(0, this.library.TestTempPath());
            Assert.Equal(1, this.library.SetTempPath(Path.GetTempPath()));
            Assert.Equal(1, this.library.TestTempPath());
            Assert.Equal(1, this.library.SetTempFile("work.tmp"));
            Assert.Equal(0, this.library.SetTempFile(""));
        }

        [Fact]
        public void TextStyle()
        {
            // Each rejected call sits just past a limit that the accepted one respects: a color
            // component of 1.5 or -1, mode 8 after 7, size 0 after 12, transparency 101 after 100,
            // and an empty separation name.
            Assert.Equal(1, this.library.SetTextAlign(1));
            Assert.Equal(1, this.library.SetTextCharSpacing(-0.5));
            Assert.Equal(1, this.library.SetTextColor(0, 0.5, 1));
            Assert.Equal(0, this.library.SetTextColor(0, 0.5, 1.5));
            Assert.Equal(1, this.library.SetTextColorCMYK(0, 0, 0, 1));
            Assert.Equal(0, this.library.SetTextColorCMYK(0, 0, 0, -1));
            Assert.Equal(1, this.library.SetTextColorSep("Gold", 0.5));
            Assert.Equal(0, this.library.SetTextColorSep("", 0.5));
            Assert.Equal(1, this.library.SetTextMode(7));
            Assert.Equal(0, this.library.SetTextMode(8));
            Assert.Equal(1, this.library.SetTextRise(-2));
            Assert.Equal(1, this.library.SetTextScaling(150));
            Assert.Equal(1, this.library.SetTextShader("Shader1"));
            Assert.Equal(1, this.library.SetTextSize(12));
            Assert.Equal(0, this.library.SetTextSize(0));
            Assert.Equal(1, this.library.SetTextSpacing(1.5));
            Assert.Equal(1, this.library.SetTextWordSpacing(2));
            Assert.Equal(1, this.library.UseKerning(1));
            Assert.Equal(1, this.library.SetTransparency(100));
            Assert.Equal(0, this.library.SetTransparency(101));
        }

        [Fact]
        public void Highlight()
        {
            // Highlight mode -1 and a separation tint of 1.1 are the rejected cases, so tints
            // above 1 fail just as color components above 1 do.
            Assert.Equal(1, this.library.SetTextHighlight(1));
            Assert.Equal(0, this.library.SetTextHighlight(-1));
            Assert.Equal(1, this.library.SetTextHighlightColor(1, 1, 0));
            Assert.Equal(1, this.library.SetTextHighlightColorCMYK(0, 0, 1, 0));
            Assert.Equal(1, this.library.SetTextHighlightColorSep("Yellow", 1));
            Assert.Equal(0, this.library.SetTextHighlightColorSep("Yellow", 1.1));
        }

        [Fact]
        public void Underline()
        {
            Assert.Equal(1, this.library.SetTextUnderline(1));
            Assert.Equal(1, this.library.SetTextUnderlineColor(0, 0, 1));
            // Negative color components, an empty dash pattern, a zero second dash value and a
            // zero width are the rejected inputs here.
            Assert.Equal(0, this.library.SetTextUnderlineColor(-0.1, 0, 1));
            Assert.Equal(1, this.library.SetTextUnderlineColorCMYK(1, 0, 0, 0));
            Assert.Equal(1, this.library.SetTextUnderlineColorSep("Blue", 0));
            Assert.Equal(1, this.library.SetTextUnderlineCustomDash("[3 1] 0", 0));
            Assert.Equal(0, this.library.SetTextUnderlineCustomDash("", 0));
            Assert.Equal(1, this.library.SetTextUnderlineDash(3, 1));
            Assert.Equal(0, this.library.SetTextUnderlineDash(3, 0));
            Assert.Equal(1, this.library.SetTextUnderlineDistance(-1));
            Assert.Equal(1, this.library.SetTextUnderlineWidth(0.5));
            Assert.Equal(0, this.library.SetTextUnderlineWidth(0));
        }

        [Fact]
        public void TextExtraction()
        {
            // Expected failures are a zero last area value, a zero last scaling value, a negative
            // first option and a negative split value, while a negative second option is accepted.
            Assert.Equal(1, this.library.SetTextExtractionArea(0, 800, 200, 100));
            Assert.Equal(0, this.library.SetTextExtractionArea(0, 800, 200, 0));
            Assert.Equal(1, this.library.SetTextExtractionOptions(1, -5));
            Assert.Equal(0, this.library.SetTextExtractionOptions(-1, 5));
            Assert.Equal(1, this.library.SetTextExtractionScaling(0, 1, 2));
            Assert.Equal(0, this.library.SetTextExtractionScaling(0, 1, 0));
            Assert.Equal(1, this.library.SetTextExtractionWordGap(1.5));
            Assert.Equal(1, this.library.SplitPageText(0));
            Assert.Equal(0, this.library.SplitPageText(-1));
        }

        [Fact]
        public void Tables()
        {
            // Only the third argument differs between the first two calls, 2 becoming 5, and the
            // test expects that to fail; the third call fails on a size of 0 instead.
            Assert.Equal(1, this.library.SetTableCellTextSize(1, 1, 2, 3, 4, 10));
            Assert.Equal(0, this.library.SetTableCellTextSize(1, 1, 5, 3, 4, 10));
            Assert.Equal(0, this.library.SetTableCellTextSize(1, 1, 2, 3, 4, 0));
            Assert.Equal(1, this.library.SetTableColumnWidth(1, 2, 2, 50));
            // A first argument of 0 is rejected for column width and a second argument of 0 for
            // row height; a border color of 2 or a CMYK value of -1 fails like other out-of-range
            // colors.
            Assert.Equal(0, this.library.SetTableColumnWidth(0, 2, 2, 50));
            Assert.Equal(1, this.library.SetTableRowHeight(2, 1, 3, 20));
            Assert.Equal(0, this.library.SetTableRowHeight(2, 0, 3, 20));
            Assert.Equal(1, this.library.SetTableThinBorders(1, 1, 0, 0, 0));
            Assert.Equal(0, this.library.SetTableThinBorders(1, 1, 0, 0, 2));
            Assert.Equal(1, this.library.SetTableThinBordersCMYK(1, 0, 0, 0, 0, 1));
            Assert.Equal(0, this.library.SetTableThinBordersCMYK(1, -1, 0, 0, 0, 1));
        }

        [Fact]
        public void XFAForms()
        {
            // Order matters: setting a field value fails before any XFA is loaded, and plain text
            // does not load. Once markup declaring Name is loaded, calls on Name pass and an
            // undeclared name fails.
            Assert.Equal(0, this.library.SetXFAFormFieldValue("Name", "Ann"));
            Assert.Equal(0, this.library.SetXFAFromString(Encoding.UTF8.GetBytes("xdp"), 0));
            Assert.Equal(1, this.library.SetXFAFromString(Encoding.UTF8.GetBytes("<xdp><field name=\"Name\"/></xdp>"), 0));
            Assert.Equal(1, this.library.SetXFAFormFieldAccess("Name", 1));
            Assert.Equal(1, this.library.SetXFAFormFieldBorderColor("Name", 1, 0, 0));
            Assert.Equal(0, this.library.SetXFAFormFieldBorderColor("Name", 1, 0, 2));
            Assert.Equal(1, this.library.SetXFAFormFieldBorderPresence("Name", 1));
            Assert.Equal(1, this.library.SetXFAFormFieldBorderWidth("Name", 2));
            Assert.Equal(0, this.library.SetXFAFormFieldBorderWidth("Name", 0));
            Assert.Equal(1, this.library.SetXFAFormFieldValue("Name", "Ann"));
            Assert.Equal(0, this.library.SetXFAFormFieldValue("Address", "Ann"));
        }

        [Fact]
        public void FormFields()
        {
            // A 0 for UpdateAndFlattenFormField and -1 for UpdateAppearanceStream are expected to
            // fail.
            Assert.Equal(1, this.library.UpdateAndFlattenFormField(1));
            Assert.Equal(0, this.library.UpdateAndFlattenFormField(0));
            Assert.Equal(1, this.library.UpdateAppearanceStream(2));
            Assert.Equal(0, this.library.UpdateAppearanceStream(-1));
        }

        [Fact]
        public void CustomData()
        {
            string fileName = TempFile("data");
            // Storing from a path that does not exist fails, as does storing bytes under an empty
            // key.
            Assert.Equal(1, this.library.StoreCustomDataFromFile("Data", fileName, 1, 0));
            Assert.Equal(0, this.library.StoreCustomDataFromFile("Data", fileName + ".missing", 1, 0));
            Assert.Equal(1, this.library.StoreCustomDataFromString("Data", Encoding.UTF8.GetBytes("value"), 1, 0));
            Assert.Equal(0, this.library.StoreCustomDataFromString("", Encoding.UTF8.GetBytes("value"), 1, 0));
        }

        [Fact]
        public void Files()
        {
            string input = TempFile("%PDF-1.4 input");
            string pfx = TempFile("certificate");
            string output = input + ".out.pdf";
            // TransformFile with type 1 is expected to leave the text unchanged; the output is
            // deleted before signing so that the later read proves SignFile wrote it afresh.
            Assert.Equal(1, this.library.TransformFile(input, "", output, 1, 0));
            Assert.Equal("%PDF-1.4 input", File.ReadAllText(output));
            Assert.Equal(0, this.library.TransformFile(input + ".missing", "", output, 1, 0));
            File.Delete(output);
            Assert.Equal(1, this.library.SignFile(input, "", "Signature1", output, pfx, "secret", "Approved", "Here", "me@example.com"));
            Assert.Equal("%PDF-1.4 input", File.ReadAllText(output));
            // An empty signature field name and a missing PFX file are the refused cases.
            Assert.Equal(0, this.library.SignFile(input, "", "", output, pfx, "secret", "Approved", "Here", "me@example.com"));
            Assert.Equal(0, this.library.SignFile(input, "", "Signature1", output, pfx + ".missing", "secret", "Approved", "Here", "me@example.com"));
        }

        [Fact]
        public void PageSetupAndDrawing()
        {
            // Negative first arguments and empty names are the rejected inputs, and a fresh
            // instance is expected to report a string result length of 0.
            Assert.Equal(1, this.library.SetViewerPreferences(1, 0));
            Assert.Equal(0, this.library.SetViewerPreferences(-1, 0));
            Assert.Equal(1, this.library.SetupCustomPrinter("Printer", 1, 9));
            Assert.Equal(0, this.library.SetupCustomPrinter("", 1, 9));
            Assert.Equal(1, this.library.StartPath(10, 20));
            Assert.Equal(1, this.library.UpdateTrueTypeSubsettedFont("abc"));
            Assert.Equal(0, this.library.UpdateTrueTypeSubsettedFont(""));
            Assert.Equal(1, this.library.UseUnsafeContentStreams(1));
            Assert.Equal(0, this.library.UseUnsafeContentStreams(-1));
            Assert.Equal(0, this.library.StringResultLength());
        }
    }
}
