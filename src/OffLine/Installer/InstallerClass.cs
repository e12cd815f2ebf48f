/*
 * Marks this class as an installer component through RunInstaller(true). Install, Commit and
 * Rollback only pass the saved state to the base Installer. The Committing and Committed handlers
 * that the constructor attaches have empty bodies, so the installation behaves as the base class
 * defines.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Collections;

namespace OffLine.Installer
{
    [RunInstaller(true)]
    public class InstallerClass : System.Configuration.Install.Installer
    {
        public InstallerClass()
        {
            // The handlers are attached here because the constructor runs before any install step
            // can raise these events.
            this.Committed += InstallerClass_Committed;
            this.Committing += InstallerClass_Committing;
        }

        void InstallerClass_Committing(object sender, InstallEventArgs e)
        {
        }

        void InstallerClass_Committed(object sender, InstallEventArgs e)
        {
            
        }

        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }
    }
}
