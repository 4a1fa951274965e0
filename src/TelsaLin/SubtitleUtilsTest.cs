using System;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualStudio.TestTools.UnitTesting;

using PelroTra.models.subtitles;
using PelroTra.objects.subtitles;
using PelroTra.utilities.subtitles;

namespace TelsaLin
{
    [TestClass]
    public class SubtitleUtilsTest
    {
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }

        [TestMethod]
        public void Read_TTS_Test() => readSubtitlesTest("subtitles\\read.tts", System.Text.Encoding.Default);

        [TestMethod]
        public void Write_TTS_Test() => writeSubtitlesTest("subtitles\\write.tts", System.Text.Encoding.Default);

        [TestMethod]
        public void Read_TTS_UTF8_Test() => readSubtitlesTest("subtitles\\read.tts", System.Text.Encoding.UTF8);

        [TestMethod]
        public void Write_TTS_UTF8_Test() => writeSubtitlesTest("subtitles\\write.tts", System.Text.Encoding.UTF8);


        [TestMethod]
        public void Read_SRT_Test() => readSubtitlesTest(@"subtitles\read.SRT", System.Text.Encoding.Default);

        [TestMethod]
        public void Write_SRT_Test() => writeSubtitlesTest(@"subtitles\write.SRT", System.Text.Encoding.Default);

        [TestMethod]
        public void Read_SRT_UTF8_Test() => readSubtitlesTest(@"subtitles\read.SRT", System.Text.Encoding.UTF8);

        [TestMethod]
        public void Write_SRT_UTF8_Test() => writeSubtitlesTest(@"subtitles\write.SRT", System.Text.Encoding.UTF8);

        [TestMethod()]
        public void Write_FAB_Test() => writeSubtitlesTest(@"subtitles\write.FAB", System.Text.Encoding.Default);

        [TestMethod()]
        public void Write_FAB_UTF8_Test() => writeSubtitlesTest(@"subtitles\write.FAB", System.Text.Encoding.UTF8);

        [TestMethod()]
        public void Write_Encore_Test() => writeSubtitlesTest(@"subtitles\write.ENC", System.Text.Encoding.Default);

        [TestMethod()]
        public void Write_Encore_UTF8_Test() => writeSubtitlesTest(@"subtitles\write.ENC", System.Text.Encoding.UTF8);

        private void readSubtitlesTest(string path, System.Text.Encoding encoding)
        {
            ISubtitles subtitles = new Subtitles();
            try
            {
                SubtitleUtils.ReadSubtitles(subtitles, path, encoding); Assert.IsTrue(subtitles.Count != 0);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.Message);
            }
        }

        private void writeSubtitlesTest(string path, System.Text.Encoding encoding)
        {
            ISubtitles subtitles = new Subtitles();
            int i = 0;
            do { subtitles.Add(new Subtitle(i, i + 1)); i += 1; } while (i <= 10);
            try
            {
                SubtitleUtils.WriteSubtitles(subtitles, path, encoding); ISubtitles subtitles2 = new Subtitles();
                SubtitleUtils.ReadSubtitles(subtitles2, path, encoding); Assert.IsTrue(subtitles.Count == subtitles2.Count);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.Message);
            }
        }

    }
}
