// Stands in for the blog editor: hands the selection to the plug-in, prints what it would insert.
using System;
using System.IO;

class Program
{
    static void Main(string[] args)
    {
        string content = File.ReadAllText(args[0]);
        Console.WriteLine(new CollapseExpandPlugin.CollapseExpandPlugin().CreateContent(null, ref content));
        Console.WriteLine(content);
    }
}
