/*
 * Pins down, with literal inputs, what ldCommon returns for number and currency formatting, file
 * writing and reading, and ArrayList and path conversion. The file fact uses one temporary file
 * through a series of writes and reads, so each step depends on the ones before it.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;
using DorsaNor.Common;

namespace ScrubTests
{
	// The rules DorsaNor.Common's ldCommon offers its callers
	public class CommonTests
	{
		[Fact]
		public void CommasGroupThreeDigitsDropALeadingCommaAndDecimalsGetAFraction()
		{
			// Groups of three are counted from the right. Six digits give 123,456 with no comma in
			// front, and fewer than four digits stay unchanged.
			Assert.Equal("1,234,567", ldCommon.AddCommasToStrNumber("1234567"));
			Assert.Equal("123,456", ldCommon.AddCommasToStrNumber("123456"));
			Assert.Equal("12", ldCommon.AddCommasToStrNumber("12"));
			// A fraction is kept as written, so one decimal digit stays one. A whole number gets
			// .00 added.
			Assert.Equal("1,234.5", ldCommon.AddCommasToStrDecimal("1234.5"));
			Assert.Equal("123,456.78", ldCommon.AddCommasToStrDecimal("123456.78"));
			Assert.Equal("1,000.00", ldCommon.AddCommasToStrDecimal("1000"));
		}

		[Fact]
		public void CurrencyStringsHaveTwoDecimalsAndOnlyThoseWithADollarConvertBack()
		{
			// Always two decimals, so 12 and 12.5 are padded alike.
			Assert.Equal("$12.00", ldCommon.DecimalToCurrencyStr(12m));
			Assert.Equal("$12.50", ldCommon.DecimalToCurrencyStr(12.5m));
			Assert.Equal("$12.25", ldCommon.DecimalToCurrencyStr(12.25m));
			Assert.Equal(1234.56m, ldCommon.CurrencyStrToDecimal("$1234.56"));
			// A string with no dollar sign gives 0, not its number.
			Assert.Equal(0m, ldCommon.CurrencyStrToDecimal("1234.56"));
		}

		[Fact]
		public void FilesWrittenAndAppendedReadBackAndAMissingOneReadsEmpty()
		{
			string F = Path.GetTempFileName();
			// The third argument chooses appending: false here starts the file, and true on the
			// next line adds three after it.
			Assert.True(ldCommon.WriteToFile(F, new ArrayList { "one", "two" }, false, false));
			Assert.True(ldCommon.WriteToFile(F, "three", true, false));

			ArrayList Lines = new ArrayList();
			Assert.True(ldCommon.ReadFromFile(F, ref Lines, false));
			Assert.Equal(new[] { "one", "two", "three" }, Lines.ToArray());
			string First;
			// The out overload gives only the first line.
			ldCommon.ReadFromFile(F, out First, false);
			Assert.Equal("one", First);
			ArrayList Bytes = new ArrayList();
			Assert.True(ldCommon.ReadBytesFromFile(F, ref Bytes, false));
			Assert.Equal(File.ReadAllBytes(F).Select(B => (char)B), Bytes.Cast<char>());// A char for each byte

			Assert.True(ldCommon.WriteToFile(F, "new", false, false));// Overwrites
			Assert.True(ldCommon.ReadFromFile(F, out First, false));
			Assert.Equal("new", First);

			// A missing folder makes WriteToFile return false instead of throwing.
			Assert.False(ldCommon.WriteToFile(Path.Combine(F + ".missing", "x"), "x", false, false));// No such folder

			string Missing;
			// A missing file still reads as a success, with null for the line.
			Assert.True(ldCommon.ReadFromFile(F + ".missing", out Missing, false));
			Assert.Null(Missing);
		}

		[Fact]
		public void ArrayListsBecomeStringArraysAndPathsSplitAtTheLastBackslash()
		{
			// Items that are not strings become null, so the array is as long as the list.
			Assert.Equal(new[] { "a", null }, ldCommon.ArrayListToStringArray(new ArrayList { "a", 1 }));

			string Name = null, Dir = null;
			// Name takes what follows the last backslash, and Dir keeps that backslash. With no
			// backslash, Dir is empty.
			ldCommon.GetFileNameDir(@"C:\Dir\File.txt", ref Name, ref Dir);
			Assert.Equal(new[] { "File.txt", @"C:\Dir\" }, new[] { Name, Dir });
			ldCommon.GetFileNameDir("File.txt", ref Name, ref Dir);
			Assert.Equal(new[] { "File.txt", "" }, new[] { Name, Dir });
		}
	}
}
