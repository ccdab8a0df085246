/*
 * Checks that showing Form1 fails during Load at licence registration with a FormatException,
 * while listBox1 is still empty of printers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PDFCovert.Tests
{
    public class StartTests
    {
        // The licence data is a placeholder here, so Load stops at the licence registration.
        [Fact]
        public void ShowingTheFormStopsAtTheLicenceRegistration()
        {
            Exception stop = null;
            Form1 form = new Form1();
            Thread thread = new Thread(() =>
            {
                // The FormatException from Load is expected through Application.ThreadException
                // rather than out of Show. The thread is set to STA because Windows Forms needs
                // that apartment.
                Application.ThreadException += (sender, e) => stop = e.Exception;
                form.Show();
                Application.DoEvents();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(30000));
            Assert.IsType<FormatException>(stop);
            Assert.Empty(((ListBox)form.Controls.Find("listBox1", true)[0]).Items);
        }
    }
}
