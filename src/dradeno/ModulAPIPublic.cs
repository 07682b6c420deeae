/*
 * Holds program-wide settings as public static fields shared by every caller without locking;
 * nothing here sets them, and ModuleLib.StartLib fills Version.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace dradeno
{
    [StandardModule]
    internal sealed class ModulAPIPublic
    {
        public static bool PolnVer;
        /// <summary>
        /// PI is a plain field, not a constant, so it stays 0.0 until some code assigns it.
        /// </summary>
        public static double PI;
        public static bool ZapuskProgrammi;
        public static string LangPrograma;
        public static string NamePrograma;
        public static string SaitPrograma;
        public static string EmailPrograma;
        public static string NomerVersionPrograma;
        public static string VersionPrograma;
        public static string PutFileVersionSite;
        public static bool ExitProgram;
        public static bool Prervat;
        public static int GetStart;
        public static int SetStart;
        public static string Version;
    }
}
