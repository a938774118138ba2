namespace BasicInfo
{
    public static class BaseFunction
    {
        public static string NulltoStr(object value)
        {
            return value == null ? "" : value.ToString();
        }
    }
}
