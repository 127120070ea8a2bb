/*
 * Carries a selected role and its password; the login view's Shutdown event also uses it.
 */
using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.ViewPresenter.Delegates
{
    public delegate void LoginDelegate(LoginRole currentRole, string password);
}
