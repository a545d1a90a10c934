/*
 * Checks MainViewModel against a real hconfig.ini beside the running exe: each case rewrites the
 * file before building a model, then asserts the shown values, immediate saving with change
 * notifications, kept lines, and the old value after a failed save.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Xunit;
using YoutubeUploader.ViewModel;

namespace YoutubeUploader.Tests
{
    public class MainViewModelTests
    {
        private static readonly string Folder = PathHeplers.FolderExe() + "/Data";
        private static readonly string IniPath = Folder + "/hconfig.ini";

        /// <summary>
        /// Creates the folder first because the last test deletes it, then writes the contents so
        /// the new model reads exactly them.
        /// </summary>
        private static MainViewModel Load(string contents)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(IniPath, contents);
            return new MainViewModel();
        }

        [Fact]
        public void EmptyValuesShowDefaultsAndFileValuesAreShown()
        {
            MainViewModel model = Load("[YoutubeUploader]\nnumThread=\npathFolder=\nisCheckedDangBai=\nurlAPIGPM=\n"
                + "soLuongHienThi=\nnumSoVideoUpload=\nkeyKichHoat=\n");
            Assert.Equal("1", model.numThread);
            // The expected default joins the exe folder with backslashes, unlike the forward slash
            // in Folder.
            Assert.Equal(PathHeplers.FolderExe() + "\\Data\\", model.pathFolder);
            Assert.False(model.isCheckedDangBai);
            Assert.Equal("", model.urlAPIGPM);
            Assert.Equal("100", model.soLuongHienThi);
            Assert.Equal("5", model.numSoVideoUpload);
            Assert.Equal("", model.keyKichHoat);

            model = Load("[YoutubeUploader]\nnumThread=4\npathFolder=/videos\nisCheckedDangBai=True\n"
                + "urlAPIGPM=http://localhost:19995\nsoLuongHienThi=20\nnumSoVideoUpload=2\nkeyKichHoat=abc\n");
            Assert.Equal("4", model.numThread);
            Assert.Equal("/videos", model.pathFolder);
            Assert.True(model.isCheckedDangBai);
            Assert.Equal("http://localhost:19995", model.urlAPIGPM);
            Assert.Equal("20", model.soLuongHienThi);
            Assert.Equal("2", model.numSoVideoUpload);
            Assert.Equal("abc", model.keyKichHoat);
        }

        [Fact]
        public void ChangeIsWrittenAtOnceAndRaisesItsName()
        {
            MainViewModel model = Load("[YoutubeUploader]\nnumThread=\n");
            List<string> raised = new List<string>();
            model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            model.numThread = "3";
            // Assigning the same value again must raise nothing: the expected list holds numThread
            // only once.
            model.numThread = "3";
            // A fresh model rereads the file, so this proves the value was saved without any extra
            // call.
            Assert.Equal("3", new MainViewModel().numThread);
            model.isCheckedDangBai = true;
            Assert.True(new MainViewModel().isCheckedDangBai);
            model.isCheckedDangBai = false;
            Assert.False(new MainViewModel().isCheckedDangBai);
            model.ComboBoxStatusItem = new ObservableCollection<ComboBoxCheckboxItem>();

            // isCheckedDangBai appears twice because true and then false are both real changes.
            Assert.Equal(new[] { "numThread", "isCheckedDangBai", "isCheckedDangBai", "ComboBoxStatusItem" }, raised);
        }

        [Fact]
        public void WriteKeepsOtherLinesAndFailingWriteKeepsOldValue()
        {
            MainViewModel model = Load("; settings\n[Other]\nnumThread=9\n\n[YoutubeUploader]\nsoLuongHienThi=50\n\n[Last]\nx=1\n");
            model.numThread = "2";
            // numThread=9 under [Other] stays untouched; the new key lands after
            // soLuongHienThi=50, before the blank line that ends the section.
            Assert.Equal("; settings\n[Other]\nnumThread=9\n\n[YoutubeUploader]\nsoLuongHienThi=50\nnumThread=2\n\n[Last]\nx=1\n",
                File.ReadAllText(IniPath).Replace("\r\n", "\n"));

            model = Load("[Other]\nx=1\n");
            model.numThread = "2";
            // Without a [YoutubeUploader] section, its header and the key are appended at the end.
            Assert.Equal("[Other]\nx=1\n[YoutubeUploader]\nnumThread=2\n", File.ReadAllText(IniPath).Replace("\r\n", "\n"));

            Directory.Delete(Folder, true);
            // With the folder gone, saving throws an IOException, and the model must still report
            // 2.
            Assert.ThrowsAny<IOException>(() => model.numThread = "5");
            Assert.Equal("2", model.numThread);
        }
    }
}
