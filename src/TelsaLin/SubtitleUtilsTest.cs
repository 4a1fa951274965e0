/*
 * Tests for a subtitle reader and writer that take a subtitle collection, a file path and an
 * encoding. Read tests load fixture files and check what they yield. Write tests build entries in
 * memory, write them, read the file back and compare. A single `show` string turns a collection
 * into a comparable form for exact checks.
 */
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
        /// <summary>
        /// Backing field for `TestContext`, which MSTest assigns before tests run; nothing in this
        /// class reads it.
        /// </summary>
        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }

        /// <summary>
        /// Read tests only require that at least one entry is produced, under both the default and
        /// UTF-8 encodings.
        /// </summary>
        [TestMethod]
        public void Read_TTS_Test() => readSubtitlesTest("subtitles/read.tts", System.Text.Encoding.Default);

        [TestMethod]
        public void Write_TTS_Test() => writeSubtitlesTest("subtitles\\write.tts", System.Text.Encoding.Default);

        [TestMethod]
        public void Read_TTS_UTF8_Test() => readSubtitlesTest("subtitles/read.tts", System.Text.Encoding.UTF8);

        [TestMethod]
        public void Write_TTS_UTF8_Test() => writeSubtitlesTest("subtitles\\write.tts", System.Text.Encoding.UTF8);


        [TestMethod]
        public void Read_SRT_Test() => readSubtitlesTest("subtitles/read.SRT", System.Text.Encoding.Default);

        [TestMethod]
        public void Write_SRT_Test() => writeSubtitlesTest(@"subtitles\write.SRT", System.Text.Encoding.Default);

        [TestMethod]
        public void Read_SRT_UTF8_Test() => readSubtitlesTest("subtitles/read.SRT", System.Text.Encoding.UTF8);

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

        /// <summary>
        /// The same two entries are written and read back with UTF-8 for each extension. Equal
        /// `show` strings mean start, end and text, including the embedded newline, all survived
        /// the format.
        /// </summary>
        [TestMethod]
        [DataRow("trip.tts")]
        [DataRow("trip.SRT")]
        [DataRow("trip.FAB")]
        [DataRow("trip.ENC")]
        public void Round_Trip_Test(string path)
        {
            ISubtitles subtitles = new Subtitles { new Subtitle(1040, 3720) { Text = "One" }, new Subtitle(62000, 3723040) { Text = "Two lines\nof text" } };
            SubtitleUtils.WriteSubtitles(subtitles, path, System.Text.Encoding.UTF8); ISubtitles subtitles2 = new Subtitles();
            SubtitleUtils.ReadSubtitles(subtitles2, path, System.Text.Encoding.UTF8); Assert.AreEqual(show(subtitles), show(subtitles2));
        }

        /// <summary>
        /// Both fixtures must yield exactly these two entries, in this order, when read as UTF-8.
        /// </summary>
        [TestMethod]
        [DataRow("subtitles/read.tts")]
        [DataRow("subtitles/read.SRT")]
        public void Read_Content_Test(string path)
        {
            ISubtitles subtitles = new Subtitles();
            SubtitleUtils.ReadSubtitles(subtitles, path, System.Text.Encoding.UTF8);
            Assert.AreEqual("1500-3250 Hello;62000-3723040 Two lines\nof text", show(subtitles));
        }

        /// <summary>
        /// Reading a ".txt" path must throw exactly `NotSupportedException`; a subclass of it would
        /// fail the test.
        /// </summary>
        [TestMethod]
        public void Unknown_Extension_Test() =>
            Assert.ThrowsExactly<NotSupportedException>(() => SubtitleUtils.ReadSubtitles(new Subtitles(), "read.txt", System.Text.Encoding.UTF8));

        /// <summary>
        /// Joins entries as "Start-End Text" with ";" between them. For example, the round-trip
        /// data gives "1040-3720 One;62000-3723040 Two lines\nof text".
        /// </summary>
        private static string show(ISubtitles subtitles) => string.Join(";", subtitles.Select(s => $"{s.Start}-{s.End} {s.Text}"));

        private void readSubtitlesTest(string path, System.Text.Encoding encoding)
        {
            ISubtitles subtitles = new Subtitles();
            // Any exception, including the `AssertFailedException` raised by a failed
            // `Assert.IsTrue`, is caught and reported again through `Assert.Fail` with its
            // message.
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
            // The do-while runs for i from 0 through 10, giving 11 entries from (0,1) to (10,11),
            // with no text set.
            do { subtitles.Add(new Subtitle(i, i + 1)); i += 1; } while (i <= 10);
            try
            {
                SubtitleUtils.WriteSubtitles(subtitles, path, encoding); ISubtitles subtitles2 = new Subtitles();
                // Only the counts are compared, so timing or text lost in the write-then-read
                // cycle would not fail this test.
                SubtitleUtils.ReadSubtitles(subtitles2, path, encoding); Assert.IsTrue(subtitles.Count == subtitles2.Count);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.Message);
            }
        }

    }
}
