using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SOLTEVIA.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartInitialisesTheLcdPageForTheStandInScreen()
        {
            Ui.Run(() =>
            {
                Form1 form1 = Ui.Start();
                Console.WriteLine("StartupPath " + Application.StartupPath + " bin " + Ui.Bin);
                Assert.Equal(10, Ui.Get<System.Collections.ArrayList>(form1.formGALDEVEL, "themeArray").Count);
                form1.Close();
            });
        }
    }
}
