// Stands in for SQL Server's part, which cannot run here: does what CREATE FUNCTION ... EXTERNAL NAME
// TVFs.[Class].[Method] and a SELECT * FROM it do, through the method's [SqlFunction] attribute, and prints the rows.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.SqlServer.Server;

public class Program {
    public static void Main(string[] args) {
        // The first argument is "Class.Method"; each later argument is the value for one parameter
        // of that method, in order.
        string[] name = args[0].Split('.');
        Type type = Assembly.Load("TVFs").GetType(name[0], true);
        MethodInfo method = type.GetMethod(name[1], BindingFlags.Public | BindingFlags.Static);
        SqlFunctionAttribute function = method.GetCustomAttribute<SqlFunctionAttribute>();
        object[] parameters = method.GetParameters()
            .Select((p, i) => Convert.ChangeType(args[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        MethodInfo fillRow = type.GetMethod(function.FillRowMethodName, BindingFlags.Public | BindingFlags.Static);
        // One array is reused for every row: slot 0 receives the row object, and Invoke writes
        // FillRow's out values back into the remaining slots.
        object[] row = new object[fillRow.GetParameters().Length];
        IEnumerable rows = (IEnumerable)method.Invoke(null, parameters);
        Console.WriteLine(string.Join("\t", function.TableDefinition.Split(',').Select(c => c.Trim().Split(' ')[0])));
        foreach (object obj in rows) {
            row[0] = obj;
            fillRow.Invoke(null, row);
            Console.WriteLine(string.Join("\t", row.Skip(1)));
        }
    }
}
