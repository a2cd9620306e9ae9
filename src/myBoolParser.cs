/*
 * Maps bool to 1 or 0, and text back to bool, where only the exact string "1" is true; "true", "
 * 1" and null give false.
 */
namespace ValvoTo
{
    /// <summary>
    /// Used for bool translation
    /// </summary>
    public static class myBoolParser
    {
        public static bool Parse(string value)
        {
            if (value == "1")
            {
                return true;
            }

            return false;
        }

        public static int Parse(bool value)
        {
            if (value)
            {
                return 1;
            }

            return 0;
        }
    }
}
