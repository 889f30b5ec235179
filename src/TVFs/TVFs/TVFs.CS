using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Collections;
using System.Globalization;

public class CTest : IEnumerable, IEnumerator {
    public static readonly int x_MonthsInYear = 12;
    private int m_iMonth;
    private DateTimeFormatInfo m_DateTimeFormatInfo;
    public CTest(string strCultureName)
    {
        m_iMonth = 0;
        m_DateTimeFormatInfo = DateTimeFormatInfo.GetInstance(new CultureInfo(strCultureName));
    }
    public IEnumerator GetEnumerator()
    {
        return (this);
    }
    public bool MoveNext() {
        return (x_MonthsInYear != m_iMonth++);
    }
    public Object Current {
        get { return (this); }
    }
    public void Reset() {        
        m_iMonth = 0;
    }
    [SqlFunction(FillRowMethodName="FillRow",
                    TableDefinition="MonthInt int, MonthStr nvarchar(100), MonthAbbrev nvarchar(20)")]
    public static IEnumerable InitMethod(String strCultureName) {
        return (new CTest(strCultureName));
    }
    public static void FillRow(Object obj, out int iMonth, out string strMonth, out string strAbbreviatedMonth) {
        CTest ctestObj = (CTest) obj;
        iMonth = ctestObj.m_iMonth;
        strMonth = ctestObj.m_DateTimeFormatInfo.MonthNames[iMonth - 1];
        strAbbreviatedMonth = ctestObj.m_DateTimeFormatInfo.AbbreviatedMonthNames[iMonth - 1];
    }
}

public class CTest2 {
    [SqlFunction(Name="GetNumbers", FillRowMethodName="FillRow",
                 TableDefinition="num int")]
    public static IEnumerable InitMethod() {
        int[] values = { 1,22,333,4444,55555 };
        return values;
    }
    public static void FillRow(Object obj, out int intCol) {
        intCol = (int)obj;
    }
}

public class FData : IEnumerable, IEnumerator {
    private int preStart, start;
    private int previous_;
    private int current_;
    private int count_;
    private int maxCount_;
    internal FData(int preStart, int start, int count) {
	this.preStart = preStart;
	this.start = start;
        previous_ = preStart;
        current_ = start;
        maxCount_ = count;
        count_ = 0;
    }
    public IEnumerator GetEnumerator() {
        return (this);
    }
    public bool MoveNext() {
        if (count_ != 0) {
            int temp = current_;
            current_ += previous_;
            previous_ = temp;
        }
        count_++;
        if (count_ > maxCount_) {
            return false;
        }
        return true;
    }
    public Object Current {
        get { return (this); }
    }
    public void Reset() {
        count_ = 0;
        previous_ = preStart;
        current_ = start;
    }   
    [SqlFunction(FillRowMethodName="FillRow",
                    TableDefinition="next int, prev int")]
    public static IEnumerable Fibonacci(int a, int b, int count) {
        return new FData(a, b, count);
    }
    public static void FillRow(Object obj, out int nextout, out int prevout) {
        FData fd = (FData)obj;
        nextout = fd.current_;
        prevout = fd.previous_;
    }
}
