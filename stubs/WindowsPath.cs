// Stand-in helper, for where the OS is not Windows: a Windows path that the form names
// (C:\...\TEST.MDB) is found by its file name in the current folder (./TEST.MDB).
namespace WindowsApplication1
{
	internal static class WindowsPath
	{
		internal static string InCurrentFolder (string path)
		{
			return path.Substring (path.LastIndexOf ('\\') + 1);
		}
	}
}
