namespace UEEngine
{
    public static class UEJsonUtil
    {
        /// <summary>
        /// Splits on '|'; "1|2.5|0" gives three parts.
        /// </summary>
        public static string[] StringToStringArray(string str)
        {
            return str.Split('|');
        }
    }
}
