/*
 * Builds the main window on a reset database and drives three of its button handlers by name. It
 * checks that Manager Tables opens as a dialog, that a transmittal reprint with nothing on record
 * only warns, and that Sign Out disposes the window.
 */
using System;
using System.Windows.Forms;
using EvleLor.ManagerForms;
using Xunit;

namespace RalviRen.Tests
{
    /// <summary>Job 5: the main window opens the screens and actions, and Sign Out closes it.</summary>
    public class MainFormTests
    {
        [Fact]
        public void ButtonsReachTheirScreensAndSignOutCloses()
        {
            Db.Reset();
            var form = new MainForm("Jane Doe", "sun", "71°F");
            form.Show();
            Type opened = null;

            // The callback keeps the type of the window that opened and answers Cancel so the
            // click can finish.
            Ui.Run(() => Ui.Click(form, "managerTables_btn_Click"), w => { opened = w.GetType(); return DialogResult.Cancel; });
            var said = Ui.Run(() => Ui.Click(form, "reprintTransmittal_btn_Click"));
            Ui.Click(form, "signOut_btn_Click");

            Assert.Equal(typeof(ManagerTables), opened);
            Assert.Equal(new[] { "Process Transmittal: The transmittal number you are trying to select does not exist!" }, said);
            Assert.True(form.IsDisposed);
        }
    }
}
