/*
 * Runs an install and then a commit of InstallerClass, and passes when neither call throws.
 */
using System.Collections;
using OffLine.Installer;
using Xunit;

namespace Picture2Web.Tests
{
    public class InstallerTests
    {
        [Fact]
        public void InstallAndCommitRunThroughTheBaseInstaller()
        {
            using (InstallerClass installer = new InstallerClass())
            {
                // Install and Commit get the same table, as an installer run passes saved state
                // from one step to the next.
                Hashtable savedState = new Hashtable();
                installer.Install(savedState);
                installer.Commit(savedState);
            }
        }
    }
}
