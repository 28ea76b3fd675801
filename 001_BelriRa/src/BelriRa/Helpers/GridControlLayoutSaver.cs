/*
 * Saves a grid view's full layout as XML in the layout folder under the given name. The
 * constructor hooks column move and resize events and restores any saved file. Each of those
 * events, and AddColumn, rewrites the file through Bilch. Saving and loading go through
 * MyProperty, while the grid field is used only in the constructor and AddColumn. Exceptions are
 * passed to WriteErrorToFile rather than rethrown.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelriRa;
using System;
using System.IO;
using System.Linq;
using NordaRo.Helpers;

namespace BelriRa.Helpers
{
    class GridControlLayoutSaver
    {
        GridView grid;
        public GridView MyProperty { get; set; }
        string Layuot;
        string path = FilesPathsAndData.LayoutFolder;
        public GridControlLayoutSaver(GridView grid, string layuotName)
        {
            this.grid = grid;
            grid.ColumnPositionChanged += Grid_ColumnPositionChanged;
            grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            MyProperty = grid;
            Layuot = layuotName;
            Load();
        }


        internal void AddColumn(int id, DevExpress.XtraGrid.Columns.GridColumn gridColumn)
        {
            // Columns are matched by FieldName, so adding a second column with the same field does
            // nothing and saves nothing.
            if (!grid.Columns.Any(_ => _.FieldName == gridColumn.FieldName))
            {
                grid.Columns.Insert(id, gridColumn);
                gridColumn.Visible = true;
                Bilch();
            }
        }

        void Grid_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            Bilch();
        }

        void Grid_ColumnPositionChanged(object sender, EventArgs e)
        {
            Bilch();
        }

        public void Bilch()
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // The path is the folder, a backslash and the layout name, built the same way in
                // Load, so the two must stay in step.
                MyProperty.SaveLayoutToXml(path + @"\" + Layuot, OptionsLayoutBase.FullLayout);

            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }
        public void Load()
        {
            try
            {
                if (File.Exists(path + @"\" + Layuot))
                {
                    MyProperty.RestoreLayoutFromXml(path + @"\" + Layuot, OptionsLayoutBase.FullLayout);
                }
                // Runs even when no saved file exists.
                MyProperty.ClearFindFilter();
            }
            catch (Exception ex)
            {
                ex.WriteErrorToFile();
            }
        }
    }
}
