/*
 * Checks that GetString returns its first result again for the same two numbers even when the text
 * argument changes, and what Version holds after StartLib.
 */
using dradeno;
using Xunit;

namespace Tests
{
    public class StringTableTests
    {
        [Fact]
        public void GetStringDecodesWithTheLibraryKeyAndKeepsTheFirstResult()
        {
            Assert.Equal("bff", NativeStringTable.StringHolder.GetString(3, 11, "abc"));
            Assert.Equal("bff", NativeStringTable.StringHolder.GetString(3, 11, "xyz"));
        }

        [Fact]
        public void StartLibSetsTheVersion()
        {
            ModuleLib.StartLib();
            Assert.Equal("", ModulAPIPublic.Version);
        }
    }
}
