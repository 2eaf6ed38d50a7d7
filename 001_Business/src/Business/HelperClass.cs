using System;

namespace Business
{
    public static class HelperClass
    {
        // severity of an oil status name: the status_id of its OilStatus row, 0 when unknown.
        public static int StatusToInt(string status)
        {
            switch ((status ?? string.Empty).Replace(" ", "").ToLowerInvariant())
            {
                case "normal": return 1;
                case "checked": return 2;
                case "requiresattention": return 3;
                case "critical": return 4;
                default: return 0;
            }
        }
    }
}
