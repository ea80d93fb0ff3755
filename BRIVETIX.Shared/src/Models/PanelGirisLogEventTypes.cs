/*
 * Event type strings Login and Logout, each equal to its constant name.
 */
namespace BRIVETIX.Shared.Models;

public static class PanelGirisLogEventTypes
{
    public const string Login = "Login";
    public const string Logout = "Logout";
}
