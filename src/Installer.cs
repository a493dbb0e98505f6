/*
 * During setup, after the base install, runs the VC_redist.x64.exe stored beside the installed
 * assembly with quiet, no-restart arguments. Any failure to start it is ignored. The components
 * container is created in the constructor and disposed with the installer.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;

namespace DeviceSettingsTool
{
    [RunInstaller(true)]
    public class Installer : System.Configuration.Install.Installer
    {
        private IContainer components;

        public Installer()
        {
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);

            try
            {
                // Process.Start does not wait, so the install can finish before the
                // redistributable does.
                Process.Start(Path.GetDirectoryName(Context.Parameters["AssemblyPath"]) + "\\VC_redist.x64.exe", "/install /quiet /norestart");
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
