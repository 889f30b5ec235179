/*
 * Each test enumerates a table-valued function's rows and unpacks each one through FillRow's out
 * parameters into a tuple or int. The collected list is then compared with the expected table.
 */
using System.Collections.Generic;
using Xunit;

// Each test calls FillRow on every row before the next MoveNext, as SQL Server does.
public class TVFsTests {
    [Fact]
    public void InitMethodGivesTheTwelveMonthsOfTheCulture() {
        var rows = new List<(int, string, string)>();
        foreach (object row in CTest.InitMethod("en-US")) {
            CTest.FillRow(row, out int month, out string name, out string abbrev);
            rows.Add((month, name, abbrev));
        }
        // The count and the two end rows show that the rows run in calendar order from January to
        // December.
        Assert.Equal(12, rows.Count);
        Assert.Equal((1, "January", "Jan"), rows[0]);
        Assert.Equal((12, "December", "Dec"), rows[11]);
    }
    [Fact]
    public void GetNumbersGivesItsFiveNumbers() {
        var nums = new List<int>();
        foreach (object row in CTest2.InitMethod()) {
            CTest2.FillRow(row, out int num);
            nums.Add(num);
        }
        Assert.Equal(new[] { 1, 22, 333, 4444, 55555 }, nums);
    }
    [Fact]
    public void FibonacciGivesCountRows() {
        // Each row's first value is the sum of the previous row's pair, e.g. (2,1) gives 3, hence
        // (3,2). A count of zero yields no rows.
        Assert.Equal(new[] { (1, 0), (1, 1), (2, 1), (3, 2), (5, 3), (8, 5) }, Fibonacci(0, 1, 6));
        Assert.Empty(Fibonacci(0, 1, 0));
    }
    static List<(int, int)> Fibonacci(int a, int b, int count) {
        var rows = new List<(int, int)>();
        foreach (object row in FData.Fibonacci(a, b, count)) {
            FData.FillRow(row, out int next, out int prev);
            rows.Add((next, prev));
        }
        return rows;
    }
}
