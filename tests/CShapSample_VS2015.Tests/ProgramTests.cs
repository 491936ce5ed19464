/*
 * Runs the program's entry point on its own thread, waits until Form1 appears, closes the form
 * from its own UI thread, and checks that Main then returns.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CShapSample_VS2015.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainOpensForm1UntilItIsClosed()
        {
            // Application.Run blocks until the form closes, so Main runs on a separate thread.
            // Windows Forms requires that thread to be STA.
            var main = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Form1 form = null;
            // Polls up to 200 times, 50 ms apart, so it waits about 10 seconds for Form1 to open.
            for (int i = 0; i < 200 && form == null; i++, Thread.Sleep(50))
                form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
            Assert.NotNull(form);
            Assert.True(main.IsAlive);
            // The form belongs to the main thread, so Close is marshaled there through Invoke.
            form.Invoke(new MethodInvoker(form.Close));
            Assert.True(main.Join(10000));
        }
    }
}
