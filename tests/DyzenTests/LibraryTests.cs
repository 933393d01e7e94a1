using System.Drawing;
using SnesLibrary;
using Xunit;

namespace DyzenTests
{
    public class LibraryTests
    {
        [Fact]
        public void paletteChannelsReadBackThroughSetRed()
        {
            byte[] pal = new byte[768];
            for (int i = 0; i < 768; i++) pal[i] = (byte)(i * 7);
            palette.palToPalette(pal);
            palette p = palette.getInstance();
            string[] r = p.getRed(), g = p.getGreen(), b = p.getBlue();
            Color before = palette.getColors()[3, 10];
            palette.getColors()[3, 10] = Color.Black;
            p.setRed(r, g, b);
            Assert.Equal(before, palette.getColors()[3, 10]);
        }
    }
}
