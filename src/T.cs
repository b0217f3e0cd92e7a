namespace LanroVel
{
    /// <summary>
    /// Texts are keyed by their Chinese wording; "zh" shows the key itself. No other language's
    /// text table ships with this part of the program, so every language shows the key.
    /// </summary>
    public static class T
    {
        public static string CurrLang = "zh";

        public static string _(string text)
        {
            return text;
        }
    }
}
