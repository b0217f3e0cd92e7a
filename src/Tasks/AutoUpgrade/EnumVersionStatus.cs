namespace LanroVel.Tasks.AutoUpgrade
{
    internal enum EnumVersionStatus
    {
        Error = -1,
        Latest = 0,
        /// <summary>
        /// Takes the implicit value 1, so Error alone is negative.
        /// </summary>
        FoundNewVersion
    }
}
