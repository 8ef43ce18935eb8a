/*
 * Checks sign-in, LDAP registration, password change and logout against the static Software
 * session. The StandIn base class serves user data on the process-state port. xUnit builds a new
 * instance per test, so each test gets its own freshly seeded data directory. The constructor logs
 * out first, which leaves the session in the pending, unauthenticated state the first test
 * expects. Forms report success by passing themselves to a callback; if the callback target is
 * still null after a click, the form refused the input.
 */
using System.Windows.Forms;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.GenesisToolBox.Ctls;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class SignInTests : StandIn
    {
        /// <summary>
        /// Receives the form from the login and change-password callbacks; reset before each use so
        /// a value from an earlier call can't pass as success.
        /// </summary>
        private Control done;

        public SignInTests()
        {
            // Software's session is static and outlives each test instance, so it is cleared
            // before every test.
            Software.Logout();
        }

        private bool LoginThroughForm(string user, string password)
        {
            done = null;
            using (var form = new LoginForm(c => done = c))
            {
                FormDriver.Get<TextBox>(form, "username").Text = user;
                FormDriver.Get<TextBox>(form, "password").Text = password;
                FormDriver.Click(form, "LoginBtn_Click");
                // Only a failed login leaves done null; the form must then show "Login failed."
                // and put an error on the password box.
                if (done == null)
                {
                    Assert.Equal("Login failed.", FormDriver.Get<Label>(form, "errorLbl").Text);
                    Assert.NotEmpty(FormDriver.Get<ErrorProvider>(form, "LoginErrorProvider").GetError(FormDriver.Get<TextBox>(form, "password")));
                }
                // Success means the callback received this same form.
                return done == form;
            }
        }

        [Fact]
        public void UnknownDirectoryUser_IsPending_ThenRegistersAndSignsInByDirectory()
        {
            // The directory can't be reached here, so the user is the unknown employee 0.
            Assert.True(Software.IsRegistrationPending);
            Assert.False(Software.IsAutenticated);
            // With no user signed in, UserName reads "Options".
            Assert.Equal("Options", Software.UserName);

            RegisterLDAPUser registered = null;
            using (var form = new RegisterLDAPUser(c => registered = c))
            {
                FormDriver.Get<TextBox>(form, "username").Text = "newbie";
                FormDriver.Get<TextBox>(form, "password").Text = "pw";
                FormDriver.Get<TextBox>(form, "confirmPassword").Text = "pw";
                FormDriver.Click(form, "SubmitBtn_Click");
                // On success, Submit passes its own form to the callback.
                Assert.Same(form, registered);
            }
            Assert.True(Software.IsAutenticated);
            Assert.False(Software.IsRegistrationPending);

            // After Initialize runs again the session stays authenticated, and the new user can
            // also log in directly.
            Software.Initialize();
            Assert.True(Software.IsAutenticated);
            // Login takes the password already hashed with ComputeBase64Hash, not the plain text.
            Assert.True(Software.Login("newbie", Software.ComputeBase64Hash("pw"), out _));
        }

        [Fact]
        public void Register_WithBlankPassword_MarksTheFieldAndStaysPending()
        {
            RegisterLDAPUser registered = null;
            using (var form = new RegisterLDAPUser(c => registered = c))
            {
                FormDriver.Get<TextBox>(form, "username").Text = "newbie";
                // Password and confirmation are left empty, so the submit is refused and the
                // callback is not called.
                FormDriver.Click(form, "SubmitBtn_Click");
                Assert.Null(registered);
                Assert.Equal("Registration failed.", FormDriver.Get<Label>(form, "errorLbl").Text);
                Assert.NotEmpty(FormDriver.Get<ErrorProvider>(form, "RegisterErrorProvider").GetError(FormDriver.Get<TextBox>(form, "password")));
            }
            // The refused registration leaves the session just as the constructor's logout left
            // it.
            Assert.False(Software.IsAutenticated);
            Assert.True(Software.IsRegistrationPending);
        }

        [Fact]
        public void Login_GetsDisplayNameAndGrantedFunctions()
        {
            // operator/operator is one of the users the seeded data starts with, shown under the
            // display name Otto Operator.
            Assert.True(LoginThroughForm("operator", "operator"));
            Assert.True(Software.IsAutenticated);
            Assert.Equal("Otto Operator", Software.UserName);
            Assert.True(Software.IsEnabled(SoftwareFunctions.GENERAL_PULS_CONFIG));
            Assert.False(Software.IsEnabled(SoftwareFunctions.DEV_LOW_LEVEL_TOOLS));
            // operator holds GENERAL_PULS_CONFIG but neither DEV_LOW_LEVEL_TOOLS nor NONE.
            Assert.False(Software.IsEnabled(SoftwareFunctions.NONE));
        }

        [Fact]
        public void Login_WithWrongPassword_FailsAndMarksThePassword()
        {
            // The failed login leaves none of the earlier user's functions.
            Assert.True(LoginThroughForm("operator", "operator"));
            Assert.False(LoginThroughForm("admin", "wrong"));
            // The failed attempt also drops the authentication and every function checked here,
            // not only refusing admin.
            Assert.False(Software.IsAutenticated);
            Assert.False(Software.IsEnabled(SoftwareFunctions.GENERAL_SETUP));
            Assert.False(Software.IsEnabled(SoftwareFunctions.GENERAL_PULS_CONFIG));
        }

        [Fact]
        public void ChangePassword_ThenOnlyTheNewPasswordSignsIn()
        {
            Assert.True(LoginThroughForm("admin", "admin"));
            done = null;
            using (var form = new ChangePassword(c => done = c))
            {
                FormDriver.Get<TextBox>(form, "oldPassword").Text = "admin";
                FormDriver.Get<TextBox>(form, "newPassword").Text = "secret";
                FormDriver.Get<TextBox>(form, "confirmPassword").Text = "other";
                // The confirmation doesn't match, so the callback isn't called and the error goes
                // on confirmPassword.
                FormDriver.Click(form, "SubmitBtn_Click");
                Assert.Null(done);
                Assert.NotEmpty(FormDriver.Get<ErrorProvider>(form, "ChangePasswordErrorProvider").GetError(FormDriver.Get<TextBox>(form, "confirmPassword")));

                FormDriver.Get<TextBox>(form, "confirmPassword").Text = "secret";
                FormDriver.Click(form, "SubmitBtn_Click");
                Assert.Same(form, done);
            }

            // The stored password is now secret, so the old one fails; the per-test data directory
            // keeps this change out of other tests.
            Assert.False(LoginThroughForm("admin", "admin"));
            Assert.True(LoginThroughForm("admin", "secret"));
        }

        [Fact]
        public void Logout_ClearsTheSession()
        {
            Assert.True(LoginThroughForm("admin", "admin"));
            // admin, unlike operator, holds DEV_LOW_LEVEL_TOOLS, so losing it after logout is
            // visible.
            Assert.True(Software.IsEnabled(SoftwareFunctions.DEV_LOW_LEVEL_TOOLS));

            Software.Logout();

            Assert.False(Software.IsAutenticated);
            Assert.Equal("Options", Software.UserName);
            Assert.False(Software.IsEnabled(SoftwareFunctions.DEV_LOW_LEVEL_TOOLS));
        }
    }
}
