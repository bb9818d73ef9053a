/*
 * Drives the catalogue forms of the signed-in main window through the Ui helper, the way a user
 * would, and checks the outcome in the database with Db.Value. Editors are found by walking the
 * control tree under layoutControl, and each is kept only when its first data binding names a
 * public property of the entity type. ShowTab opens the tab that holds a control before it is
 * used, and Fill types a value into each such editor according to the property's type. The tests
 * cover add, edit and delete across the listed catalogues, file import, the system-settings grid,
 * and refusal of empty or duplicate codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using PELBETOR.Common;
using PELBETOR.XControl;
using PELBETOR.XForms.CtrlForm;
using Xunit;

namespace Mitevik.Tests
{
    public class DanhmucTests
    {
        /// <summary>
        /// Ribbon command names, one test case each.
        /// </summary>
        public static IEnumerable<object[]> Catalogues => new[]
        {
            "cmdDMTinh", "cmdDMHuyen", "cmdDMXa", "cmddmbacsi", "cmdvitrilaymau", "cmdchandoan", "cmdloaimau", "cmdnoiguimau", "cmddmhanhchanh",
            "cmdDMCLS", "cmdDMLoaiCLS", "cmddmxetnghiem", "cmdDmhanghoa", "cmdDmdonvitinh", "cmdDmtramyte", "cmdDmbenhvien",
        }.Select(x => new object[] { x });

        /// <summary>
        /// The property name of the control's first data binding, or an empty string for an unbound
        /// control.
        /// </summary>
        private static string Field(Control c) => c.DataBindings.Count > 0 ? c.DataBindings[0].BindingMemberInfo.BindingField : "";

        /// <summary>
        /// Recursion stops at each BaseEdit, so the child controls inside an editor are never
        /// returned as editors of their own.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => x is BaseEdit ? new[] { x } : All(x));

        /// <summary>
        /// Property names are matched ignoring case.
        /// </summary>
        private static List<BaseEdit> Editors(Form form, Type type) => All(form.Controls.Find("layoutControl", true).First()).OfType<BaseEdit>()
            .Where(x => type.GetProperty(Field(x), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null).ToList();

        /// <summary>
        /// Flattens a layout tree depth first, each item before its children, descending into
        /// groups and into the pages of tabbed groups.
        /// </summary>
        private static IEnumerable<BaseLayoutItem> Items(BaseLayoutItem item) => new[] { item }.Concat(
            item is LayoutGroup g ? g.Items.Cast<BaseLayoutItem>().SelectMany(Items) : item is TabbedGroup t ? t.TabPages.SelectMany(Items) : Enumerable.Empty<BaseLayoutItem>());

        /// <summary>Opens the tab of the layout that holds the control, as the user does before using it.</summary>
        private static void ShowTab(Form form, Func<Control, bool> control)
        {
            var layout = (LayoutControl)form.Controls.Find("layoutControl", true).First();
            foreach (var tabbed in Items(layout.Root).OfType<TabbedGroup>())
                foreach (var page in tabbed.TabPages)
                    if (Items(page).OfType<LayoutControlItem>().Any(x => x.Control != null && control(x.Control))) tabbed.SelectedTabPage = page;
            Ui.Pump();
        }

        /// <summary>Types a value into every editor of the row, the key getting the code.</summary>
        private static void Fill(Form form, Type type, PropertyInfo key, string code, string text)
        {
            foreach (var edit in Editors(form, type))
            {
                var pro = type.GetProperty(Field(edit), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // Nullable types are unwrapped, so a decimal? property still gets 1.
                var t = Nullable.GetUnderlyingType(pro.PropertyType) ?? pro.PropertyType;
                // Checks run in order: the key gets the code, then a lookup with rows gets its
                // first row's ValueMember value, then strings get the text, decimals 1 and bools
                // true; editors of any other type are left as they are.
                if (pro.Name == key.Name) Ui.Set(edit, code);
                else if (edit is LookUpEdit look && look.Properties.DataSource is IEnumerable rows && rows.Cast<object>().Any())
                    Ui.Set(edit, rows.Cast<object>().First().GetValueProperty(look.Properties.ValueMember));
                else if (t == typeof(string)) Ui.Set(edit, text);
                else if (t == typeof(decimal)) Ui.Set(edit, 1m);
                else if (t == typeof(bool)) Ui.Set(edit, true);
            }
        }

        /// <summary>Adds, edits (through a cancel taken back) and deletes a row in a catalogue, as its buttons do.</summary>
        [Theory]
        [MemberData(nameof(Catalogues))]
        public void Catalogue_AddEditDelete_KeepsTheTableInStep(string item)
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                Db.SeedDangky(main);
                if (item == "cmdDMLoaiCLS") // in no group of the ribbon: opened as its case there would open it
                    ClsShowForm.Show(typeof(PELBETOR.Mitevik.Dental.Forms.XFrmDMLoaiCLS), main, new PELBETOR.Model.Mitevik.Dental.OnForm.Login());
                else
                    Ui.Ribbon<Form>(main, item);
                // The newest visible form other than the main window is the catalogue just opened.
                var form = Application.OpenForms.Cast<Form>().Last(x => x != main && x.Visible);
                var entity = Ui.Field<EntityEditV2>(form, "objEntity");
                var xButton = Ui.Field<XButton>(form, "xButton");
                // The key is the first property marked as primary key, either by
                // PELBETORAttribute.IsPrimaryKey or by KeyAttribute.
                var key = entity.Type.GetProperties().First(x => x.GetCustomAttributes(typeof(PELBETORAttribute), true).Cast<PELBETORAttribute>().Any(a => a.IsPrimaryKey) || x.IsDefined(typeof(KeyAttribute), true));
                // The code changes per run. For cmdDMTinh, of length 9, it is T9 followed by the
                // current tick count modulo 100000, so repeated runs are unlikely to reuse a code
                // still in the table.
                string table = entity.Type.OfTable(), code = "T" + item.Length + DateTime.Now.Ticks % 100000;
                // The key column is the property name in lower case, and the code, only a letter
                // and digits, is written straight into the SQL text.
                string where = $" FROM {table} WHERE {key.Name.ToLower()} = '{code}'";

                // The key's tab is opened first, so its editor is on screen when Thêm starts the
                // new row.
                ShowTab(form, x => Field(x).forceEqual(key.Name));
                Ui.Click(xButton, "btnThem");
                Fill(form, entity.Type, key, code, "Thêm mới");
                Ui.Click(xButton, "btnLuu");
                Assert.Equal(1L, Db.Value("SELECT COUNT(*)" + where));

                Ui.Click(xButton, "btnSua");
                Fill(form, entity.Type, key, code, "Đã sửa");
                Ui.Answer(DialogResult.No); // Bỏ qua answered no: the edits stay, to be saved
                Ui.Click(xButton, "btnBoQua");
                Ui.Click(xButton, "btnLuu");
                // The edited value is checked on the first string property, other than the key,
                // that has an editor which is not a lookup, because lookups were filled from their
                // rows and not with the text.
                var name = entity.Type.GetProperties().First(x => x.PropertyType == typeof(string) && x != key && Editors(form, entity.Type).Any(e => Field(e).forceEqual(x.Name) && !(e is LookUpEdit)));
                Assert.Equal("Đã sửa", Db.Value($"SELECT {name.Name.ToLower()}" + where));

                // Yes answers the delete confirmation.
                Ui.Answer(DialogResult.Yes);
                Ui.Click(xButton, "btnXoa");
                Assert.Equal(0L, Db.Value("SELECT COUNT(*)" + where));
            });
        }
    

        /// <summary>The import tab: a file with the catalogue's columns is checked, then its new rows go in.</summary>
        [Fact]
        public void Import_FileWithTheColumns_AddsItsRows()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                var form = Ui.Ribbon<PELBETOR.Mitevik.Dental.Forms.XFrmDMTinh>(main, "cmdDMTinh");
                var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dmtinh_import.csv");
                // A UTF-8 file with a byte-order mark and CRLF lines, holding the header
                // matinh,tentinh and the two rows I01 and I02.
                System.IO.File.WriteAllText(path, "matinh,tentinh\r\nI01,Tỉnh nhập một\r\nI02,Tỉnh nhập hai\r\n", new System.Text.UTF8Encoding(true));
                Ui.Field<XChooseFile>(form, "xChooseFile").EditValue = path;
                var imports = Ui.Field<XButton>(form, "xButtonImports");
                ShowTab(form, x => x == imports);
                var messages = new List<string>();
                // Each button's dialog is answered OK and its text collected; btnSua's message
                // must contain hợp lệ, and the rows are counted after btnXoa.
                Ui.Answer(DialogResult.OK, messages);
                Ui.Click(imports, "btnSua");
                Ui.Answer(DialogResult.OK, messages);
                Ui.Click(imports, "btnXoa");
                Assert.True(messages[0].Contains("hợp lệ"), string.Join(" | ", messages));
                Assert.Equal(2L, Db.Value("SELECT COUNT(*) FROM danhmuc.dmtinh WHERE matinh IN ('I01', 'I02')"));
            });
        }
    

        /// <summary>"Thiết đặt hệ thống": Lưu writes nothing for the grid's new row left empty, and a row taken away by Xóa leaves the table.</summary>
        [Fact]
        public void SystemSettings_SaveSkipsTheEmptyNewRowAndDeletes()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                var form = Ui.Ribbon<PELBETOR.Model.Mitevik.Dental.Forms.XFrmThamSoHT>(main, "cmdThamSoHT");
                // A per-run name, passed as a parameter instead of being written into the SQL.
                var prms = new Hashtable { { "@tents", "TS" + DateTime.Now.Ticks % 100000 } };
                PELBETOR.ClsPostgres.CmdPgSQL.ExecuteSQL("INSERT INTO current.system (tents, giatri) VALUES (@tents, 'x')", prms);
                // The number of rows with no tents before the test, to compare with the number
                // after saving.
                var empty = Db.Value("SELECT COUNT(*) FROM current.system WHERE tents IS NULL");
                // Reloaded so the grid holds the row just inserted.
                form.LoadData();
                var grid = Ui.Find<DataGridView>(form, "grid");
                // The empty row that a click on the grid's new row puts into the table under Mono.
                var rows = grid.BindingContext[grid.DataSource, grid.DataMember];
                rows.AddNew();
                // EndCurrentEdit commits the blank row into the bound data, which is the state Lưu
                // must skip.
                rows.EndCurrentEdit();
                // The inserted row is made current so that Xóa removes that row.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(x => prms["@tents"].Equals(x.Cells["tents"].Value)).Cells["tents"];
                Ui.Answer(DialogResult.Yes);
                Ui.Click(form, "btnXoa");
                Ui.Click(form, "btnLuu");
                Assert.Equal(0L, Db.Value("SELECT COUNT(*) FROM current.system WHERE tents = @tents", prms));
                // The number of rows without tents is unchanged, so the blank new row was not
                // written.
                Assert.Equal(empty, Db.Value("SELECT COUNT(*) FROM current.system WHERE tents IS NULL"));
            });
        }

        /// <summary>A row with no code, or with a code already there, is refused and nothing is written.</summary>
        [Fact]
        public void Save_EmptyOrDuplicateCode_IsRefused()
        {
            Ui.Run(() =>
            {
                var main = MainTests.SignIn();
                var form = Ui.Ribbon<PELBETOR.Mitevik.Dental.Forms.XFrmDMTinh>(main, "cmdDMTinh");
                var xButton = Ui.Field<XButton>(form, "xButton");
                var key = typeof(PELBETOR.Mitevik.Dental.Forms.DMTinh).GetProperty("matinh");
                var messages = new List<string>();
                ShowTab(form, x => Field(x) == "matinh");
                Ui.Click(xButton, "btnThem");
                // D01 is saved first, giving the later duplicate something to clash with.
                Fill(form, key.DeclaringType, key, "D01", "Tỉnh gốc");
                Ui.Click(xButton, "btnLuu");

                Ui.Click(xButton, "btnThem");
                // The same form gets a new row with an empty code, and the first message must say
                // the code cannot be empty.
                Fill(form, key.DeclaringType, key, "", "Không mã");
                Ui.Answer(DialogResult.OK, messages);
                Ui.Click(xButton, "btnLuu");
                // The still-unsaved row now gets D01, which already exists, producing the second
                // message.
                Fill(form, key.DeclaringType, key, "D01", "Trùng mã");
                Ui.Answer(DialogResult.OK, messages);
                Ui.Click(xButton, "btnLuu");

                Assert.Contains("không thể rỗng", messages[0]);
                Assert.Contains("đã tồn tại", messages[1]);
                // string_agg over D01 and the empty code returns only Tỉnh gốc: a single row, the
                // original one, unchanged by the refused saves.
                Assert.Equal("Tỉnh gốc", Db.Value("SELECT string_agg(tentinh, ',') FROM danhmuc.dmtinh WHERE matinh IN ('D01', '')"));
            });
        }
    }
}
