// Stand-in for IT Hit's registration wizard (ITHit.WebDAV.Server.Wizard5_7_3625_12.dll),
// which no registry serves. It accepts no license: it makes, stores and checks no key.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_7_3625_12
{
    public static class WebDavWizard
    {
        /// <summary>
        /// Open license manager; returns when it is closed
        /// </summary>
        public static void RegistrationRun()
        {
            Form form = new Form { Text = "IT Hit WebDAV Server License Manager" };
            TextBox license = new TextBox { Multiline = true, Dock = DockStyle.Fill };
            Button register = new Button { Text = "Register", Dock = DockStyle.Bottom };
            register.Click += (sender, e) => MessageBox.Show(form, "The license was not accepted.", form.Text);
            form.Controls.Add(license);
            form.Controls.Add(register);
            Application.Run(form);
        }
    }
}
