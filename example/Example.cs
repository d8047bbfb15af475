/*
 * Prints the results of several TestExtern calls, fetching a URL only when one is passed as the
 * first argument.
 */
#:project ../src/Externals
using Externals;

Console.WriteLine(TestExtern.Sum([1, 2, 3]));
Console.WriteLine(string.Join(" ", TestExtern.Fibs(10)));
var product = TestExtern.MatMult(new double[,] { { 1, 2 }, { 3, 4 } }, new double[,] { { 5, 6 }, { 7, 8 } });
Console.WriteLine(string.Join(" ", product!.Cast<double>()));
if (args.Length > 0) Console.WriteLine(TestExtern.HttpGet(args[0]));
