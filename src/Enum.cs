/*
 * Defines the permission and meaning enums, each with explicit values starting at zero. Each
 * member carries a Description attribute whose text matches the member name exactly.
 */
using LanroVel.Database;
using System.ComponentModel;

namespace LanroVel
{
    public enum Permissions
    {
        /// <summary>
        /// Keeping the description text equal to the name means description lookup and ToString()
        /// give the same string.
        /// </summary>
        [System.ComponentModel.Description("CONFIGURE_DEVICE")]
        CONFIGURE_DEVICE = 0,
        [System.ComponentModel.Description("SIGN_DATA")]
        SIGN_DATA = 1,
        [System.ComponentModel.Description("CHANGE_OPTIONS")]
        CHANGE_OPTIONS = 2,
        [System.ComponentModel.Description("DELETE_DATA")]
        DELETE_DATA = 3,
        [System.ComponentModel.Description("VIEW_AUDIT_TRAIL")]
        VIEW_AUDIT_TRAIL = 4
    }

    public enum Meanings
    {
        [System.ComponentModel.Description("CHECK")]
        CHECK = 0, 
        [System.ComponentModel.Description("APPROVE")]
        APPROVE = 1, 
        [System.ComponentModel.Description("INVALID")]
        INVALID = 2
    }
}
