// Stand-in of the add-in's hidden string table. The product keeps these strings (the launched program,
// the addresses, an error line) hidden from a reader; they are not decoded here. Each call answers a
// marker naming what was asked, so that the code around it runs.
namespace CaldeBex.PowerPoint
{
    internal static class StringResources
    {
        public static string GetString(int id)
        {
            return "[" + id + "]";
        }
    }
}
