namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    /// <summary>
    /// Marks the sign-in controls (login, change password, registration) that the main form
    /// shows in place of its content and removes again.
    /// </summary>
    public interface IIdentityForm
    {
    }
}
