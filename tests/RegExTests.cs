/*
 * Checks RegExCollection loading, saving and adding: each test writes tab-separated text to a
 * temporary file and asserts on the parsed definitions.
 */
using System;
using System.IO;
using Xunit;
namespace DLPLite
{
	public class RegExTests
	{
		/// <summary>
		/// xUnit builds a new instance per test, so each test gets its own temporary file.
		/// </summary>
		private string file = Path.GetTempFileName();
		private RegExCollection Load(string text) 
		{
			File.WriteAllText(file, text);
			RegExCollection c = new RegExCollection();
			c.Load(file);
			return c;
		}
		[Fact]
		public void LoadSkipsCommentsAndOtherFieldCounts() 
		{
			// Only lines with two or three tab-separated fields count, so the comment line, the
			// one-field line and the four-field line are dropped.
			RegExCollection c = Load("// x\ty\nCard\t\\d{16}\nMail\t\\S+@\\S+\tx@test\nodd\na\tb\tc\td\n");
			Assert.Equal(2, c.Count);
			Assert.Equal("Card", c[0].ToString());
			Assert.Equal("\\d{16}", c[0].RegExpression);
			Assert.Null(c[0].NegateExpression);
			Assert.Equal("x@test", c[1].NegateExpression);
		}
		[Fact]
		public void MissingFileThrowsAndLeavesEmpty() 
		{
			RegExCollection c = Load("A\ta\n");
			Exception e = Assert.Throws<Exception>(() => c.Load(file + ".missing"));
			Assert.Equal("DLP Types file is missing", e.Message);
			// The failed load also clears the definition the earlier load held.
			Assert.Empty(c);
		}
		[Fact]
		public void AddNullThrows() 
		{
			Assert.Throws<Exception>(() => new RegExCollection().Add(null));
		}
		[Fact]
		public void SaveLoadsAgain() 
		{
			RegExCollection c = Load("A\ta\nB\tb\tx\n");
			c.Remove(c[0]);
			c.Add(new RegExDef("C", "c"));
			c.Save();
			c.Load(file);
			Assert.Equal(2, c.Count);
			Assert.Equal("B\tb\tx", c[0] + "\t" + c[0].RegExpression + "\t" + c[0].NegateExpression);
			Assert.Equal("C", c[1].ToString());
			Assert.Null(c[1].NegateExpression);
		}
	}
}
