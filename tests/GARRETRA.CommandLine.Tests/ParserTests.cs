/*
 * Drives the command-line Parser over three declared arguments: a boolean, a string, and a keyword
 * with two choices. One test checks the values read from a good line. The other checks the exact
 * error text for bad lines. On failure Parse returns false, hands back null and explains the
 * failure in ParseErrorMessage.
 */
using GARRETRA.CommandLine;
using Xunit;

namespace GARRETRA.CommandLine.Tests
{
	public class ParserTests
	{
		static Arguments Declared()
		{
			return new Arguments(
				new Argument("verbose", 1, ArgumentTypes.Boolean),
				new Argument("output", 2, ArgumentTypes.String),
				new Argument("mode", 1, ArgumentTypes.Keyword, new Keyword("fast", 1), new Keyword("slow", 1)));
		}

		[Fact]
		public void ParsesSwitchesKeywordsAndFreeStrings()
		{
			Parser parser = new Parser(Declared(), 1, false);
			Arguments found;
			// Tokens are shortened here: -v resolves to verbose and /out to output, and /out takes
			// the next token without its quotes. The S after the colon picks slow, the keyword at
			// index 1. The unprefixed input.csv becomes a free string.
			Assert.True(parser.Parse(new[] { "-v", "/out", "\"result.txt\"", "-mode:S", "input.csv" }, out found), parser.ParseErrorMessage);
			Assert.True(found["verbose"].BooleanValue);
			Assert.Equal("result.txt", found["output"].StringValue);
			Assert.Equal("slow", found["mode"].KeywordValue);
			Assert.Equal(1, found["mode"].KeywordIndex);
			Assert.Equal(new object[] { "input.csv" }, found.FreeStrings.ToArray());
			// An undeclared name still indexes without throwing and reads false.
			Assert.False(found["missing"].BooleanValue);
		}

		[Theory]
		[InlineData(new[] { "-x" }, "Invalid argument \"x\".")]
		[InlineData(new[] { "a", "b" }, "Invalid command line argument \"b\".")]
		[InlineData(new[] { "-mode", "medium" }, "Invalid keyword \"medium\" to argument \"mode\".")]
		[InlineData(new[] { "-v", "-verbose" }, "Duplicate argument \"verbose\".")]
		[InlineData(new[] { "-v=yes" }, "Invalid value \"yes\" passed to boolean argument \"verbose\".")]
		[InlineData(new[] { "-out", "-v" }, "No value supplied for argument \"output\".")]
		[InlineData(new[] { "-v", "-out" }, "No value supplied for argument \"output\".")]
		public void RejectsBadCommandLines(string[] tokens, string error)
		{
			// The two "No value" cases show a string argument is refused whether its value is
			// followed by another switch or by the end of the line.
			Parser parser = new Parser(Declared(), 1, false);
			Arguments found;
			Assert.False(parser.Parse(tokens, out found));
			// A failed parse returns no partial result.
			Assert.Null(found);
			Assert.Equal(error, parser.ParseErrorMessage);
		}
	}
}
