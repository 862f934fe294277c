// The library's example: validates a cell and writes its report, as ENCExpert does.
//   S57Lib.Example CELL.000|CELL.00n [REFERENCE.vld]   validate, write CELL.vld, print the counts (and the differences)
//   S57Lib.Example FOLDER                              read an exchange set and print the catalogue's findings
using S57Lib;
using S57Lib.Errors;
using S57Lib.Test;
using S57Lib.Vld;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: S57Lib.Example <cell.000 | cell.00n | exchange-set folder> [reference.vld]");
    // Missing arguments exit with 2; unreadable or absent input exits with 1.
    return 2;
}

// A folder argument is taken as an exchange set and returns here; the cell path below is never
// reached.
if (Directory.Exists(args[0]))
{
    var reader = new ENCRootReader();
    if (!reader.ReadDirectory(args[0]))
    {
        Console.Error.WriteLine($"cannot read the exchange set {args[0]}");
        return 1;
    }
    // Lists the keys of S57Trees, the names of the cells that were read.
    Console.WriteLine($"cells read: {string.Join(", ", reader.S57Trees.Keys)}");
    Console.WriteLine($"catalogue findings: {reader.Catalog.Errors.Count}");
    foreach (var error in reader.Catalog.Errors)
        Console.WriteLine(error.Text());
    return 0;
}

if (!File.Exists(args[0]))
{
    Console.Error.WriteLine($"no such file: {args[0]}");
    return 1;
}

var tree = new S57Tree(null);
if (!tree.ReadFile(args[0]))
{
    Console.Error.WriteLine($"cannot read the cell {args[0]}");
    return 1;
}

// The report goes beside the cell under the same name with the extension .vld; WriteAllText
// overwrites any earlier report.
string vld = Path.ChangeExtension(args[0], ".vld");
File.WriteAllText(vld, new Builder(tree).Build());
Console.WriteLine($"report: {vld}");
// Only the C, E and W categories are counted; information entries appear in no count.
Console.WriteLine($"critical errors: {tree.Errors.Count(e => e.Cat == Cat.C)}");
Console.WriteLine($"errors: {tree.Errors.Count(e => e.Cat == Cat.E)}");
Console.WriteLine($"warnings: {tree.Errors.Count(e => e.Cat == Cat.W)}");

if (args.Length > 1)
{
    if (!File.Exists(args[1]))
    {
        Console.Error.WriteLine($"no such file: {args[1]}");
        return 1;
    }
    // Reads back the report just written, so both sides of the comparison come through VldParser.
    var own = new VldParser(vld);
    bool same = own.Compare(own.Errs, new VldParser(args[1]).Errs, out string differences);
    // The differences text is printed whatever Compare returns.
    Console.WriteLine(differences);
    Console.WriteLine(same ? "no difference from the reference" : "differs from the reference");
}
return 0;
