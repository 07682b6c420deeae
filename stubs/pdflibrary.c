/* Stand-in for the native PDF library DebenuPDFLibraryDLL1212, a commercial Windows DLL that can't be had here.
   It exports DebenuPDFLibraryCreateLibrary and only the exports that PDFLibrary.cs calls. Each answers 1 when it
   accepts its arguments and 0 when their names rule them out, and keeps state only where a later call reads it.
   It signs, transforms and draws nothing: SignFile and TransformFile write the output as a copy of the input.
   The licence is never unlocked: UnlockKey always refuses and Unlocked answers 0. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define CALL(Name, Rule, ...) int DebenuPDFLibrary##Name(int InstanceID, __VA_ARGS__) { Instance *instance = get(InstanceID); return instance != NULL && (Rule); }

typedef struct { char *tempPath; char *xfa; } Instance;
typedef struct { int length, size; char data[]; } Buffer;

static Instance *instances;
static int instanceCount;

static Instance *get(int id) { return id >= 1 && id <= instanceCount ? &instances[id - 1] : NULL; }
static int unit(double value) { return value >= 0 && value <= 1; }
static int rgb(double r, double g, double b) { return unit(r) && unit(g) && unit(b); }
static int cmyk(double c, double m, double y, double k) { return rgb(c, m, y) && unit(k); }
static int filled(const char *text) { return text != NULL && *text != 0; }
static int range(int first, int last) { return first >= 1 && first <= last; }
static int field(Instance *instance, const char *name) { return filled(name) && instance->xfa != NULL && strstr(instance->xfa, name) != NULL; }

static int readable(const char *fileName)
{
    FILE *file = filled(fileName) ? fopen(fileName, "rb") : NULL;
    if (file != NULL) fclose(file);
    return file != NULL;
}

static int copy(const char *inputFileName, const char *outputFileName)
{
    FILE *in = filled(inputFileName) ? fopen(inputFileName, "rb") : NULL;
    FILE *out = in != NULL && filled(outputFileName) ? fopen(outputFileName, "wb") : NULL;
    char block[8192];
    size_t n;
    int ok = in != NULL && out != NULL;
    while (ok && (n = fread(block, 1, sizeof block, in)) > 0) ok = fwrite(block, 1, n, out) == n;
    if (in != NULL) fclose(in);
    if (out != NULL && fclose(out) != 0) ok = 0;
    return ok;
}

int DebenuPDFLibraryCreateLibrary(void)
{
    Instance *grown = realloc(instances, (instanceCount + 1) * sizeof(Instance));
    if (grown == NULL) return 0;
    instances = grown;
    instances[instanceCount].tempPath = instances[instanceCount].xfa = NULL;
    return ++instanceCount;
}

Buffer *DebenuPDFLibraryCreateBuffer(int InstanceID, int Size)
{
    Buffer *buffer = get(InstanceID) != NULL && Size >= 0 ? malloc(sizeof(Buffer) + Size) : NULL;
    if (buffer != NULL) buffer->length = 0, buffer->size = Size;
    return buffer;
}

int DebenuPDFLibraryAddToBuffer(int InstanceID, Buffer *buffer, const char *Data, int Length)
{
    if (get(InstanceID) == NULL || buffer == NULL || Length < 0 || Length > buffer->size - buffer->length) return 0;
    memcpy(buffer->data + buffer->length, Data, Length);
    buffer->length += Length;
    return 1;
}

int DebenuPDFLibraryReleaseBuffer(int InstanceID, Buffer *buffer)
{
    if (get(InstanceID) == NULL || buffer == NULL) return 0;
    free(buffer);
    return 1;
}

int DebenuPDFLibraryUnlockKey(int InstanceID, const char *LicenseKey) { return 0; }
int DebenuPDFLibraryUnlocked(int InstanceID) { return 0; }
int DebenuPDFLibraryStringResultLength(int InstanceID) { return 0; }

int DebenuPDFLibrarySetTempPath(int InstanceID, const char *NewPath)
{
    Instance *instance = get(InstanceID);
    if (instance == NULL) return 0;
    free(instance->tempPath);
    instance->tempPath = filled(NewPath) ? strdup(NewPath) : NULL;
    return 1;
}

int DebenuPDFLibraryTestTempPath(int InstanceID)
{
    Instance *instance = get(InstanceID);
    const char *folder;
    char name[4096];
    int file;
    if (instance == NULL) return 0;
    folder = instance->tempPath != NULL ? instance->tempPath : getenv("TMPDIR");
    snprintf(name, sizeof name, "%s/pdfXXXXXX", filled(folder) ? folder : "/tmp");
    file = mkstemp(name);
    if (file < 0) return 0;
    close(file);
    unlink(name);
    return 1;
}

int DebenuPDFLibrarySetXFAFromString(int InstanceID, Buffer *buffer, int Options)
{
    Instance *instance = get(InstanceID);
    if (instance == NULL || buffer == NULL || Options < 0 || buffer->length == 0 || buffer->data[0] != '<') return 0;
    free(instance->xfa);
    instance->xfa = strndup(buffer->data, buffer->length);
    return 1;
}

CALL(StoreCustomDataFromString, filled(Key) && buffer != NULL && Options >= 0, const char *Key, Buffer *buffer, int Location, int Options)
CALL(StoreCustomDataFromFile, filled(Key) && readable(FileName) && Options >= 0, const char *Key, const char *FileName, int Location, int Options)
CALL(SignFile, readable(PFXFileName) && filled(SignatureFieldName) && copy(InputFileName, OutputFileName),
     const char *InputFileName, const char *OpenPassword, const char *SignatureFieldName, const char *OutputFileName,
     const char *PFXFileName, const char *PFXPassword, const char *Reason, const char *Location, const char *ContactInfo)
CALL(TransformFile, Options >= 0 && copy(InputFileName, OutputFileName),
     const char *InputFileName, const char *Password, const char *OutputFileName, int TransformType, int Options)

CALL(SetTempFile, filled(FileName), const char *FileName)

CALL(SetTextAlign, 1, int TextAlign)
CALL(SetTextCharSpacing, 1, double CharSpacing)
CALL(SetTextColor, rgb(Red, Green, Blue), double Red, double Green, double Blue)
CALL(SetTextColorCMYK, cmyk(C, M, Y, K), double C, double M, double Y, double K)
CALL(SetTextColorSep, filled(ColorName) && unit(Tint), const char *ColorName, double Tint)
CALL(SetTextMode, TextMode >= 0 && TextMode <= 7, int TextMode)
CALL(SetTextRise, 1, double Rise)
CALL(SetTextScaling, ScalePercentage > 0, double ScalePercentage)
CALL(SetTextShader, filled(ShaderName), const char *ShaderName)
CALL(SetTextSize, TextSize > 0, double TextSize)
CALL(SetTextSpacing, 1, double Spacing)
CALL(SetTextWordSpacing, 1, double WordSpacing)
CALL(UseKerning, Kern >= 0, int Kern)
CALL(SetTransparency, Transparency >= 0 && Transparency <= 100, int Transparency)

CALL(SetTextHighlight, Highlight >= 0, int Highlight)
CALL(SetTextHighlightColor, rgb(Red, Green, Blue), double Red, double Green, double Blue)
CALL(SetTextHighlightColorCMYK, cmyk(C, M, Y, K), double C, double M, double Y, double K)
CALL(SetTextHighlightColorSep, filled(ColorName) && unit(Tint), const char *ColorName, double Tint)

CALL(SetTextUnderline, Underline >= 0, int Underline)
CALL(SetTextUnderlineColor, rgb(Red, Green, Blue), double Red, double Green, double Blue)
CALL(SetTextUnderlineColorCMYK, cmyk(C, M, Y, K), double C, double M, double Y, double K)
CALL(SetTextUnderlineColorSep, filled(ColorName) && unit(Tint), const char *ColorName, double Tint)
CALL(SetTextUnderlineCustomDash, filled(DashPattern), const char *DashPattern, double DashPhase)
CALL(SetTextUnderlineDash, DashOn > 0 && DashOff > 0, double DashOn, double DashOff)
CALL(SetTextUnderlineDistance, 1, double UnderlineDistance)
CALL(SetTextUnderlineWidth, UnderlineWidth > 0, double UnderlineWidth)

CALL(SetTextExtractionArea, Width > 0 && Height > 0, double Left, double Top, double Width, double Height)
CALL(SetTextExtractionOptions, OptionID >= 0, int OptionID, int NewValue)
CALL(SetTextExtractionScaling, Options >= 0 && Horizontal > 0 && Vertical > 0, int Options, double Horizontal, double Vertical)
CALL(SetTextExtractionWordGap, NewWordGap > 0, double NewWordGap)
CALL(SplitPageText, Options >= 0, int Options)

CALL(SetTableCellTextSize, TableID >= 1 && range(FirstRow, LastRow) && range(FirstColumn, LastColumn) && NewTextSize > 0,
     int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double NewTextSize)
CALL(SetTableColumnWidth, TableID >= 1 && range(FirstColumn, LastColumn) && NewWidth > 0, int TableID, int FirstColumn, int LastColumn, double NewWidth)
CALL(SetTableRowHeight, TableID >= 1 && range(FirstRow, LastRow) && NewHeight > 0, int TableID, int FirstRow, int LastRow, double NewHeight)
CALL(SetTableThinBorders, TableID >= 1 && ThinBorders >= 0 && rgb(Red, Green, Blue), int TableID, int ThinBorders, double Red, double Green, double Blue)
CALL(SetTableThinBordersCMYK, TableID >= 1 && ThinBorders >= 0 && cmyk(C, M, Y, K), int TableID, int ThinBorders, double C, double M, double Y, double K)

CALL(SetXFAFormFieldAccess, field(instance, XFAFieldName), const char *XFAFieldName, int NewAccess)
CALL(SetXFAFormFieldBorderColor, field(instance, XFAFieldName) && rgb(Red, Green, Blue), const char *XFAFieldName, double Red, double Green, double Blue)
CALL(SetXFAFormFieldBorderPresence, field(instance, XFAFieldName), const char *XFAFieldName, int NewPresence)
CALL(SetXFAFormFieldBorderWidth, field(instance, XFAFieldName) && BorderWidth > 0, const char *XFAFieldName, double BorderWidth)
CALL(SetXFAFormFieldValue, field(instance, XFAFieldName), const char *XFAFieldName, const char *NewValue)

CALL(UpdateAndFlattenFormField, Index >= 1, int Index)
CALL(UpdateAppearanceStream, Index >= 1, int Index)

CALL(SetViewerPreferences, iOption >= 0, int iOption, int NewValue)
CALL(SetupCustomPrinter, filled(CustomPrinterName) && Setting >= 0, const char *CustomPrinterName, int Setting, int NewValue)
CALL(StartPath, 1, double StartX, double StartY)
CALL(UpdateTrueTypeSubsettedFont, filled(SubsetChars), const char *SubsetChars)
CALL(UseUnsafeContentStreams, SafetyLevel >= 0, int SafetyLevel)
