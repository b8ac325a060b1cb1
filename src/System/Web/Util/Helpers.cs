/*
 * Exposes the invariant culture as a shared static field for internal helpers.
 */
namespace System.Web.Util
{
    using System.Globalization;

    internal class Helpers
    {
        public static readonly CultureInfo InvariantCulture = CultureInfo.InvariantCulture;
    }
}
