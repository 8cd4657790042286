namespace ERL.Common
{
    public static class SQLElement
    {
        public const string SPACE = " ";
    }
}
