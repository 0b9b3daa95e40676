// Stand-in for the framework's Inventec.Common.String.CountVi.
namespace Inventec.Common.String
{
    public static class CountVi
    {
        /// <summary>
        /// Cuts a text to at most maxLength characters; null stays null.
        /// </summary>
        public static string SubStringVi(string text, int maxLength)
        {
            return text != null && text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }
    }
}
