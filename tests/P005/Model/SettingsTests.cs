/*
 * Checks that the static Settings class writes its values to an ini file and reads them back. It
 * also checks that Load copes with an empty form position. Settings is shared static state, so
 * each test points FilePath at its own temp file and restores the old path in finally. The first
 * test saves, overwrites every checked value, then loads; the second writes the ini text by hand.
 */
using System.Collections.Generic;
using System.IO;
using brilavio;
using Xunit;

namespace Tests.P005.Model
{
    public class SettingsTests
    {
        [Fact]
        public void Save_ThenLoad_GivesBackWhatWasSaved()
        {
            string old = Settings.FilePath;
            // A Guid in the name keeps leftover or parallel runs from reading each other's file.
            Settings.FilePath = Path.Combine(Path.GetTempPath(), $"settings_{System.Guid.NewGuid():N}.ini");
            try
            {
                Settings.InfoViewNoShowDB = 1;
                Settings.TableColSortName = "ID";
                Settings.TableColSortType = ColSortTypeEnum.Desc;
                Settings.DevMonitorDateTimeView = true;
                Settings.lstRed = new List<string> { "ERROR", "FAIL" };
                Settings.Form_Main.Left = 10; Settings.Form_Main.Top = 20; Settings.Form_Main.Width = 800; Settings.Form_Main.Height = 600;
                // Clearing before Add leaves exactly one column, which Assert.Single relies on
                // after Load.
                Settings.MainTableColumnSetting.Clear();
                Settings.MainTableColumnSetting.Add(new TableColumnSetting { Name = "ID", Visible = 1, Width = 120, DisplayIndex = 2 });
                Settings.DeviceSetts["12501123456"] = new DeviceSetting { InfoViewNoShowVersion = 1 };
                Settings.ReportArchiveCsvDict["125*"] = new List<string> { "1", "0", "CT1", "A1" };
                Settings.Save();

                // Every saved value is changed before Load, so the assertions pass only if Load
                // really reads them from the file.
                Settings.InfoViewNoShowDB = 0;
                Settings.TableColSortName = "";
                Settings.TableColSortType = ColSortTypeEnum.Asc;
                Settings.DevMonitorDateTimeView = false;
                Settings.lstRed = new List<string>();
                Settings.Form_Main.Width = 1;
                Settings.MainTableColumnSetting.Clear();
                Settings.DeviceSetts.Clear();
                Settings.ReportArchiveCsvDict.Clear();
                Settings.Load();

                Assert.Equal(1, Settings.InfoViewNoShowDB);
                Assert.Equal("ID", Settings.TableColSortName);
                Assert.Equal(ColSortTypeEnum.Desc, Settings.TableColSortType);
                Assert.True(Settings.DevMonitorDateTimeView);
                Assert.Equal(new[] { "ERROR", "FAIL" }, Settings.lstRed);
                // A form position is written as Left;Top;Width;Height. A table column is written
                // as [Name,Visible,Width,DisplayIndex].
                Assert.Equal("10;20;800;600", Settings.Form_Main.ToString());
                var col = Assert.Single(Settings.MainTableColumnSetting);
                Assert.Equal("[ID,1,120,2]", col.ToString());
                Assert.Equal(1, Settings.DeviceSetts["12501123456"].InfoViewNoShowVersion);
                Assert.Equal(new[] { "1", "0", "CT1", "A1" }, Settings.ReportArchiveCsvDict["125*"]);
            }
            finally
            {
                File.Delete(Settings.FilePath);
                Settings.FilePath = old;
            }
        }

        [Fact]
        public void Load_EmptyFormPosition_KeepsDefaultPosition_AndReadsWhatFollows()
        {
            string old = Settings.FilePath;
            Settings.FilePath = Path.Combine(Path.GetTempPath(), $"settings_{System.Guid.NewGuid():N}.ini");
            try
            {
                // Form_Main is present with an empty value. The device line's 1 becomes
                // InfoViewNoShowVersion, and the CSV list is separated by ';'.
                File.WriteAllText(Settings.FilePath,
                    "[main]\nTableColSortName=ID\n" +
                    "[position]\nForm_Main=\nForm_Archive=10;20;300;200\n" +
                    "[devices]\n12501123456=1\n" +
                    "[report_archive_csv]\n125*=1;0;CT1;A1\n");
                // The -1 values mark Form_Main as untouched by an empty entry. Form_Archive's
                // width of 1 must be overwritten, which proves parsing goes on past the empty
                // line.
                Settings.Form_Main.Left = -1; Settings.Form_Main.Top = -1; Settings.Form_Main.Width = -1; Settings.Form_Main.Height = -1;
                Settings.Form_Archive.Width = 1;
                Settings.DeviceSetts.Clear();
                Settings.ReportArchiveCsvDict.Clear();
                Settings.Load();

                Assert.Equal("-1;-1;-1;-1", Settings.Form_Main.ToString());
                Assert.Equal("10;20;300;200", Settings.Form_Archive.ToString());
                // Assert.Contains on a dictionary returns the value for the key, so presence and
                // content are checked in one step.
                Assert.Equal(1, Assert.Contains("12501123456", Settings.DeviceSetts).InfoViewNoShowVersion);
                Assert.Equal(new[] { "1", "0", "CT1", "A1" }, Assert.Contains("125*", Settings.ReportArchiveCsvDict));
            }
            finally
            {
                File.Delete(Settings.FilePath);
                Settings.FilePath = old;
            }
        }
    }
}
