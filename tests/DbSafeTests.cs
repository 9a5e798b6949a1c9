/*
 * Pins down DbSafe's rules: which name characters are illegal, replacing them with underscores
 * versus removing them, which illegal character is reported, quote doubling, and case-insensitive
 * Replace.
 */
using VALBERIO.Database2;
using Xunit;

namespace Tests
{
    public class DbSafeTests
    {
        [Fact]
        public void SafeNames()
        {
            Assert.True(DbSafe.IsIllegalChar('*'));
            Assert.False(DbSafe.IsIllegalChar('#'));
            Assert.True(DbSafe.HasIllegalChar("a/b"));
            Assert.False(DbSafe.HasIllegalChar("a b.c"));
            Assert.Equal("a_b_c", DbSafe.GetSafeString("a/b:c"));
            Assert.Equal("abc", DbSafe.RemoveIllegalChar("a/b:c"));
            // For file names the space, dot and question mark also become underscores, even though
            // HasIllegalChar accepts space and dot.
            Assert.Equal("my_file_v1_", DbSafe.GetSafeFileString("my file.v1?"));
        }

        [Theory]
        [InlineData("a.b:c", ':')]
        [InlineData("a#b c", '#')]
        [InlineData("abc", '\0')]
        public void GetIllegalFileChar_ChecksSharedSetFirst(string name, char expected)
        {
            // In "a.b:c" the dot comes first, yet ':' is expected, so the shared set is searched
            // before file-only characters; '\0' means nothing was found.
            Assert.Equal(expected, DbSafe.GetIllegalFileChar(name));
        }

        [Fact]
        public void Quoting_DoublesEmbeddedQuotes()
        {
            Assert.Equal("\"a\"\"b\"", DbSafe.GetSafeIdentifier("a\"b"));
            Assert.Equal("'O''Neil'", DbSafe.GetSafeStringLiteral("O'Neil"));
        }

        [Theory]
        [InlineData("Hello hELLo!", "hello", "x", "x x!")]
        [InlineData("aa", "a", "aa", "aaaa")]
        [InlineData(null, "a", "b", null)]
        [InlineData("abc", "", "x", "abc")]
        public void Replace(string original, string pattern, string replacement, string expected)
        {
            // "aa" with "a" replaced by "aa" gives "aaaa", so inserted text is not searched again;
            // an empty pattern returns the input unchanged.
            Assert.Equal(expected, DbSafe.Replace(original, pattern, replacement));
        }
    }
}
