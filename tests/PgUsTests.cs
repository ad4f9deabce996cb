/*
 * Checks pg_US.LocalizeWord on sample words: a consonant-led word with trailing punctuation, all
 * caps, a word with no vowel, a vowel-led word, wrapped punctuation, an empty string and
 * punctuation alone.
 */
using Xunit;

namespace Tests
{
    public class PgUsTests
    {
        [Fact]
        public void LocalizeWordFollowsThePigLatinRules()
        {
            Assert.Equal("Ellohay,", pg_US.pg_US.LocalizeWord("Hello,"));
            Assert.Equal("ELLOHAY", pg_US.pg_US.LocalizeWord("HELLO"));
            Assert.Equal("rhythmay", pg_US.pg_US.LocalizeWord("rhythm"));
            Assert.Equal("appleay", pg_US.pg_US.LocalizeWord("apple"));
            // The surrounding brackets stay in place, and the leading y moves like a consonant.
            Assert.Equal("(esyay)", pg_US.pg_US.LocalizeWord("(yes)"));
            Assert.Equal("", pg_US.pg_US.LocalizeWord(""));
            Assert.Equal("...", pg_US.pg_US.LocalizeWord("..."));
        }
    }
}
