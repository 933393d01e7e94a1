using System.IO;
using System.Windows.Forms;
using Dyzen_V_0._5;
using SnesLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DyzenTests
{
    public class MainWindowTests
    {
        [Fact]
        public void loadFirstFillsTheUpperHalfOfSp1()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dyzenTests");
            Directory.CreateDirectory(dir);
            byte[] gfx = new byte[4096];
            gfx[0] = 0x80;
            File.WriteAllBytes(Path.Combine(dir, "a.bin"), gfx);
            Dyzen d = new Dyzen();
            d.Show();
            ui.answer(ui.file(Path.Combine(dir, "a.bin")));
            Dyzen.gfxPanel1.sp13L.PerformClick();
            Assert.Equal(1, Dyzen.gfxPanel1.sp1.colors[0, 0]);
            d.Close();
        }
    }
}
