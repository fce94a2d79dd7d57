// Stand-in for the host CAD program's native kernel (absent here): the document's flag that stops text from
// creating string variables. The stand-in creates no variables from text, so it only keeps the flag.
internal static unsafe partial class NativeMethods
{
	internal static bool GetBlockCreateStringVars(CTfw32Doc* doc)
	{
		object value;
		return Host.Doc(doc).Values.TryGetValue("BlockCreateStringVars", out value) && (bool)value;
	}

	internal static void SetBlockCreateStringVars(CTfw32Doc* doc, bool value) { Host.Doc(doc).Values["BlockCreateStringVars"] = value; }
}
