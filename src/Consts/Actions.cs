namespace LanroVel.Consts
{
    /// <summary>
    /// Action keys of the user logs. They are Chinese text keys, so the audit table prints them
    /// through T._ in the current language.
    /// </summary>
    public static class Actions
    {
        public const string SYSTEM_EVENT = "系统事件";
    }
}
