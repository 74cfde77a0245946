/*
 * Copies the main window's current layout and list state into the Settings store and writes it
 * out: window placement, splitter position, panel and view flags, sort column and direction, and
 * then the width, visibility and order of each column in tableColumnsFull.
 */
namespace brilavio
{
    public partial class Form_Main
    {
        private void SaveSettings()
        {
            Settings.Form_Main.Get(this);
            Settings.DevMonitorSplitterDistance = mCtlSplitMain.SplitterDistance;
            // The store keeps visibility, so the collapsed flag is inverted here and inverted back
            // in Form_Main_Load.
            Settings.ManagePanelVisible = !mManagePanelCollapsed;
            Settings.NewInterfaceVisible = bManagePanelNewVisible;
            Settings.DiagnosticVisible = bDiagnosticVisible;
            Settings.TableStyleView = bTableStyleView;
            Settings.TableShowGroup = mCtlRgList.ShowGroups;
            Settings.TableColSortName = TableColSortName;
            Settings.TableColSortType = TableColSortType;

            // The column list is rebuilt from scratch, so it mirrors tableColumnsFull exactly;
            // Visible goes in as 1 or 0.
            Settings.MainTableColumnSetting.Clear();

            foreach (var pair in tableColumnsFull)
            {
                Settings.MainTableColumnSetting.Add(
                    new TableColumnSetting()
                    {
                        Name = pair.Key,
                        Width = pair.Value.Width,
                        Visible = pair.Value.Visible? 1:0,
                        DisplayIndex = pair.Value.DisplayIndex
                    }
                );
            }

            Settings.Save();
        }
    }
}
