/*
 * A Windows Forms screen for registering customers and the tests done for them, with an edit pane
 * on the left and a date-range customer list on the right. The list's Xem button loads customers
 * through DentalCatalog.GetDmkhachhangs. Focusing a customer sets CurKhachhang, which rebinds the
 * customer editors and fills the service grid. Focusing a service row binds the detail editors.
 * The StateForm setter switches every pane between view and edit. Saving validates with CheckSave,
 * copies the grid rows onto the customer and saves it. Print actions preview result sheets,
 * receipts or a blank sheet through XtraPrint objects that are created on first use.
 */
using DevExpress.XtraEditors.ButtonsPanelControl;
using PELBETOR.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.CtrlDev;
using PELBETOR.Forms;
using PELBETOR.Forms.SelectItem;
using PELBETOR.Model.Printer;
using PELBETOR.Mitevik.Dental.Class;
using PELBETOR.XControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELBETOR.XForms.CtrlForm;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PELBETOR.Model.Mitevik.Dental.OnForm;
using QRCoder;
using XRMitevik;
using PELBETOR.Mitevik.Global;

namespace PELBETOR.Mitevik.Dental.Forms {
	public partial class XFrmDangky : Form {
		/// <summary>
		/// Form modes. The StateForm setter gives Them and Sua the same edit button state and gives
		/// Xem the view state.
		/// </summary>
		private enum v_StateForm { Them = 0, Sua = 1, Xem = 2 }

		/// <summary>
		/// Customer editors sorted top to bottom, then left to right, with the save button
		/// appended. ClsDevPreviewKeyDown takes this order, minus any PictureEdit.
		/// </summary>
		private List<Control>                editControls;
		private ClsDevPreviewKeyDown         clsDevPreviewKeyDown;
		/// <summary>
		/// Backing field for CurKhachhang. Assign through the property so the binding source
		/// follows the change.
		/// </summary>
		private dmkhachhang                  fCurKhachhang;
		private v_StateForm                  fStateForm = v_StateForm.Xem;
		private List<dmcls>         fDmcls;
		/// <summary>
		/// Maps a lookup editor to its data source. Only InitializeLookUpEdit fills it. On save,
		/// each editor's Tag names the psdichvu property that gets that editor's value.
		/// </summary>
		private Dictionary<LookUpEdit, object> lookupEdits;
		private Dictionary<string, Control>    psdichvuControlEdits;
		/// <summary>
		/// First catalogue service flagged for the form's mode. When set, it filters the list and
		/// is added to every new customer. It stays null when no mode flag is given or no entry is
		/// flagged.
		/// </summary>
		private dmcls dmclsDefault;

		/// <summary>
		/// Loads the service catalogue lazily. A null or empty list is queried again on every
		/// access.
		/// </summary>
		private List<dmcls> Dmcls {
			get {
				if (fDmcls.IsNullOrNotAny()) {
					fDmcls = DentalCatalog.GetDMCLs();
				}
				return fDmcls;
			}
		}
		
		/// <summary>
		/// Each printer property builds its XtraPrint on first access and then reuses it. This one
		/// holds the rapid-test result layout. PrinterPCR holds the RT PCR layout, PrinterEmpty the
		/// blank sheet, and PrinterPhieuthu three receipt layouts.
		/// </summary>
		private XtraPrint Printer {
			get {
				if (fPrinter.IsNull()) {
					fPrinter = new XtraPrint(this,
						new PhieuKetQua_TestNhanh());
				}
				return fPrinter;
			}
		}
		
		private XtraPrint PrinterPCR {
			get {
				if (fPrinterPCR.IsNull()) {
					fPrinterPCR = new XtraPrint(this,
						new PhieuKetQua_PCR());
				}
				return fPrinterPCR;
			}
		}
		
		private XtraPrint PrinterEmpty {
			get {
				if (fPrinterEmpty.IsNull()) {
					fPrinterEmpty = new XtraPrint(this,
						new PhieuKetQua_TestNhanh_Empty());
				}
				return fPrinterEmpty;
			}
		}
		
		private XtraPrint PrinterPhieuthu {
			get {
				if (fPrinterPhieuthu.IsNull()) {
					fPrinterPhieuthu = new XtraPrint(this,
						new PhieuThu(), new PhieuThu_A5Dung(), new PhieuThu_A5Dung_GiayNgang());
				}
				return fPrinterPhieuthu;
			}
		}
		
		private XtraPrint fPrinter;
		private XtraPrint fPrinterPCR;
		private XtraPrint fPrinterEmpty;
		private XtraPrint fPrinterPhieuthu;
		private ClsPopupMenu printMenu;
		private ClsPopupMenu printEmpty;
		private ClsPopupMenu printMenuPhieuthu;
		private Login login;
		
		/// <summary>
		/// Controls must exist before InitializeForms configures them. Handlers are attached last,
		/// so the values set during setup reach none of the handlers in InitializeEvents.
		/// </summary>
		public XFrmDangky(Login login, bool maudon, bool maugop) {
			InitializeComponent();
			this.login = login;
			InitializeForms(maudon, maugop);
			InitializeEvents();
		}
		
		private void InitializeForms(bool maudon, bool maugop) {
			// The last flag wins. With maudon and maugop both true, the title gets both suffixes
			// but fieldBool ends as "maugop".
			string fieldBool="";
			if (maudon) {
				Text += " - Mẫu đơn";
				fieldBool = "maudon";
			}
			if (maugop) {
				Text += " - Mẫu gộp";
				fieldBool = "maugop";
			}
			// On a fresh database the catalogues read below are made here as their own screens make them.
			foreach (var type in new[] { typeof(dmcls), typeof(DMTinh), typeof(DMHuyen), typeof(DMXa), typeof(dmbacsi), typeof(noiguimau), typeof(loaimau), typeof(vitrilaymau), typeof(chandoan) })
				new Adapter.Common.PgCheckType(CmdOver.Current, type).CheckPgTable();
			// Reads the property named by fieldBool on each catalogue entry and keeps the first
			// entry where it is true.
			if (fieldBool!="" && Dmcls.IsNotNullAndAny()) {
				var ss = Dmcls.Where(x=>ObjectProperties.GetValueProperty(x, fieldBool).toBool());
				if (ss.Any()) dmclsDefault = ss.First();
			}
			ClsDBStruc.Check(typeof(psdichvu));
			ClsDBStruc.Check(typeof(dmkhachhang));
			MitevikSql.Apply("capso.sql");
			// Set before any data is loaded, so the form opens in view mode with the customer
			// editors read-only.
			StateForm = v_StateForm.Xem;
			gioitinhLookUpEdit.Properties.DataSource = gioitinh.Dmgioitinhs;
			editControls = CommonCtrl.GetListBaseEditControl(layoutKhachang);
			if (editControls.IsNotNullAndAny()) {
				editControls = editControls.OrderBy(x=>x.Location.Y)
					.ThenBy(x=>x.Location.X).ToList();
				if(xButton.IsNotNull()) editControls.Add(xButton.btnLuu);
				clsDevPreviewKeyDown = new ClsDevPreviewKeyDown(
					editControls.Where(x=>x.IsTypeOf2<PictureEdit>().IsFasle())
					.ToList().ToArray());
			}
			xButton.XButtonState = BtnStateEnum.Xem;
			diachiLookUpEdit.Properties.DataSource = diachi.Dmdiachis;
			// The report range defaults to a single day, with both ends set to CmdPgSQL.DATESYS.
			tungayBCDateEdit.EditValue = CmdPgSQL.DATESYS;
			dengayBCDateEdit.EditValue = tungayBCDateEdit.EditValue;
			ClsGridView.InitGridControl<dmkhachhang>(gridDanhsach);
			new dmkhachhang();
			// Only these columns stay visible in the list. The unbound u_gioitinh column is
			// inserted at index 2 and filled by CustomUnboundColumnData.
			ClsGridView.SetVisibleTrueAndReIndex(gridDanhsach, "makh", "hoten", "ngaysinh", "dienthoai", "diachi");
			ClsGridView.addUnboundColumn(gridDanhsachView, "u_gioitinh", "Giới tính", 2);
			ClsGridView.setColumnFormat(gridDanhsach, "dd/MM/yyyy",
				"ngaysinh");
			psdichvuControlEdits = new Dictionary<string, Control>();
			// The ordering, performing and checking doctor lookups all share the Dmbacsis list.
			// Each stores mabacsi and shows hoten.
			mabacsiLookUpEdit.Properties.DataSource = DentalCatalog.Dmbacsis;
			mabacsiLookUpEdit.Properties.ValueMember = "mabacsi";
			mabacsiLookUpEdit.Properties.DisplayMember = "hoten";
			noiguimauLookUpEdit.Properties.DataSource = DentalCatalog.Dmnoiguimaus;
			noiguimauLookUpEdit.Properties.ValueMember = "maso";
			noiguimauLookUpEdit.Properties.DisplayMember = "diengiai";
			loaimauLookUpEdit.Properties.DataSource = DentalCatalog.Dmloaimaus;
			loaimauLookUpEdit.Properties.ValueMember = "maso";
			loaimauLookUpEdit.Properties.DisplayMember = "diengiai";
			vitrilaymauLookUpEdit.Properties.DataSource = DentalCatalog.Dmvitrilaymaus;
			vitrilaymauLookUpEdit.Properties.ValueMember = "maso";
			vitrilaymauLookUpEdit.Properties.DisplayMember = "diengiai";
			mathuchienLookUpEdit.Properties.DataSource = DentalCatalog.Dmbacsis;
			mathuchienLookUpEdit.Properties.ValueMember = "mabacsi";
			mathuchienLookUpEdit.Properties.DisplayMember = "hoten";
			makiemtraLookUpEdit.Properties.DataSource = DentalCatalog.Dmbacsis;
			makiemtraLookUpEdit.Properties.ValueMember = "mabacsi";
			makiemtraLookUpEdit.Properties.DisplayMember = "hoten";

			// These captions must match the case labels in PopupMenuItemClick exactly, because
			// that method dispatches on caption text.
			printMenu = new ClsPopupMenu(this, PopupMenuItemClick, "Thiết kế trang in Phiếu kết quả - Test nhanh", "Thiết kế trang in Phiếu kết quả - RT PCR");
			printEmpty = new ClsPopupMenu(this, PopupMenuItemClick, "Thiết kế trang in");
			printMenuPhieuthu = new ClsPopupMenu(this, PopupMenuItemClick, "Thiết kế trang in phiếu thu");
			// The dropdown arrows on the print buttons open the layout-design menus.
			xButton.btnInan.DropDownControl = printMenu.popupMenu;
			xButton.btnWord.DropDownControl = printEmpty.popupMenu;
			xButton.btnInBTC.DropDownControl = printMenuPhieuthu.popupMenu;
			
		}
		/// <summary>
		/// Registers a lookup for the save loop. tagKey is the psdichvu property name that receives
		/// the editor's value.
		/// </summary>
		private void InitializeLookUpEdit(LookUpEdit lookUpEdit, 
			object dataSource, string valueMember, string displayMember,
			string tagKey) {
			if(lookupEdits.IsNull()) lookupEdits = new Dictionary<LookUpEdit, object>();
			// Dictionary.Add throws ArgumentException if the same editor is registered twice.
			lookupEdits.Add(lookUpEdit, dataSource);
			lookUpEdit.Tag = tagKey;
			lookUpEdit.Properties.DataSource = dataSource;
			lookUpEdit.Properties.ValueMember = valueMember;
			lookUpEdit.Properties.DisplayMember = displayMember;
		}
		private void InitializeEvents() {
			// Button bars are sized once the form is shown.
			Shown+= (sender,e) => {
				xButton.autoSize();
				xButtonDanhsach.autoSize();
			};
			
			xButton.xAllButton_EvtClick += (sender,e) => {
				// Status written to a service when its receipt is printed. A non-zero trangthai
				// blocks removal for users other than admin in the rpRemove handler.
				int i = 1;
				try {
					switch (sender.xBtnClicked) {
						case v_xBtnClicked.btnThem:
							StateForm = v_StateForm.Them;
							break;
						case v_xBtnClicked.btnSua:
							StateForm = v_StateForm.Sua;
							break;
						case v_xBtnClicked.btnLuu:
							// If validation fails, nothing is saved and the form stays in edit
							// mode.
							if(CheckSave().IsFasle()) return;
							// The service grid's list becomes the customer's service list, and
							// every row is stamped with the customer's makh before the save.
							CurKhachhang.Psdichvus = gridCLSDV.DataSource.As<List<psdichvu>>();
							if (CurKhachhang.Psdichvus.IsNotNullAndAny()) {
								CurKhachhang.Psdichvus.ForEach(x => {
									x.makh = CurKhachhang.makh;
									lookupEdits.ForEachIfNotNull(y => {
										ObjectProperties.ForceSetValueProperty(x, y.Key.Tag.toVString(), y.Key.EditValue.toVString());
									});
								});
							}
							dmkhachhangBindingSource.ResetCurrentItem();
							CurKhachhang.Save();
							// A new customer is appended to the list once and IsNew is cleared, so
							// later saves do not append it again.
							if (CurKhachhang.IsNew) {
								CurKhachhang.IsNew = false;
								var dataSource = ClsGridView.DataSource<dmkhachhang>(gridDanhsach);
								if(dataSource.IsNullOrNotAny()) dataSource = new List<dmkhachhang>();
								dataSource.Add(CurKhachhang);
								ClsGridView.ChangeDataSource(gridDanhsach, dataSource);
								// Focusing the appended row raises FocusedRowChanged. That handler
								// acts only in Xem, and the state is still edit here, so
								// CurKhachhang is not replaced. StateForm returns to Xem
								// afterwards.
								gridDanhsachView.FocusedRowHandle = dataSource.Count-1;
							}
							gridDanhsachView.RefreshData();
							dmkhachhangBindingSource.ResetCurrentItem();
							StateForm = v_StateForm.Xem;
							break;
						case v_xBtnClicked.btnBoqua:
							if (XMsgBox.Ques("Chắc chắn bỏ qua các giá trị thay đổi.?", this)) {
								StateForm = v_StateForm.Xem;
							}
							break;
						case v_xBtnClicked.btnInan:
							// Builds the result sheet from the customer and the focused service
							// row, adds the QR image, and picks the layout from the service's
							// catalogue entry.
							var drkh = CurKhachhang.CreatePrinter();
							var dr = ClsGridView.GetFocusedRow<psdichvu>(gridCLSDV);
							drkh.ketqua = dr.CreatePrinter();
							var cls = DentalCatalog.GetCLSByMacls(dr.macls);
							drkh.QR = CreateQR();
							// loai 1 selects the RT PCR result sheet. Any other value,
							// including a missing one, falls back to the rapid-test sheet.
							if (cls.loai.toDecimalForce0() == 1) {
								PrinterPCR.Preview(drkh);
							} else {
								Printer.Preview(drkh);
							}
						
							break;
						case v_xBtnClicked.btnInBTC:
							var drBTC = CurKhachhang.CreatePrinter();
							var drkhBTC = ClsGridView.GetFocusedRow<psdichvu>(gridCLSDV);
							drBTC.ketqua = drkhBTC.CreatePrinter();
							var clsBTC = DentalCatalog.GetCLSByMacls(drkhBTC.macls);
							drBTC.QR = CreateQR();
							// Only when PreviewByClickPrint returns true is the row marked
							// trangthai 1, both in memory and in the database.
							if (PrinterPhieuthu.PreviewByClickPrint(drBTC)) {
								drkhBTC.trangthai = i;
								// The row is matched by oid, so a test that has not been saved yet
								// (oid not above 0) updates no database row.
								CmdPgSQL.ExecuteSQL($"UPDATE phatsinh.psdichvu SET trangthai={i} WHERE oid={drkhBTC.oid}");
							}
							break;
						case v_xBtnClicked.btnWord:
							// The blank sheet is built from a fresh customer, so only the QR image
							// carries content.
							var dr1 = new dmkhachhang().CreatePrinter();
							dr1.QR = CreateQR();
							PrinterEmpty.Preview(dr1);
							break;
						case v_xBtnClicked.btnThoat:
							Dispose(true);
							Close();
							break;
					}
				}
				catch (Exception ex) {
					// Any exception from a button action is shown with the button's text in bold
					// and goes no further.
					XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
				}
			};
			
			// The group header button opens the service picker. The StateForm setter enables it
			// only outside Xem.
			xGrpCLSDV.CustomButtonClick += (sender, e) => {
				ChooseCLS();
			};
			
			xButtonDanhsach.xAllButton_EvtClick += (sender,e) => {
				try {
					switch (sender.xBtnClicked) {
						case v_xBtnClicked.btnXem:
							// Clearing CurKhachhang empties the edit pane before the reload. An
							// empty macls is passed when the form has no default service.
							CurKhachhang = null;
							var macls = "";
							if (dmclsDefault.IsNotNull()&& dmclsDefault.macls.IsNotEmpty()) {
								macls = dmclsDefault.macls;
							}
							ClsGridView.ChangeDataSource(gridDanhsach,
								DentalCatalog.GetDmkhachhangs(tungayBCDateEdit.DateTime, dengayBCDateEdit.DateTime, macls));
							ClsGridView.BestFixColumn(gridDanhsach);
							break;
					}
				}
				catch (Exception ex) {
					XMsgBox.Error("Lỗi thao tác {0}".toVFormat(sender.Button.Text.ToHTMLBold()), ex);
				}
			};

			hotenTextEdit.Leave += (sender, e) => {
				// On leaving the field, the name is capitalised word by word through toUpperWord.
				// A null value is left alone.
				if (hotenTextEdit.EditValue == null) return;
				hotenTextEdit.EditValue = ClsExtensionMethods
					.toUpperWord(hotenTextEdit.EditValue.ToString());
			};

			diachiLookUpEdit.ButtonClick += (sender, e) => {
				// The picker opens only while adding or editing. The chosen dmdiachi is kept in
				// Tag, and its viettat becomes the editor value, which raises EditValueChanged.
				if (StateForm != v_StateForm.Xem) {
					diachiLookUpEdit.Tag = ClsSelectItem.ShowDialogSelectOneItem(diachi.Dmdiachis, "Chọn địa chỉ", this);
					if (diachiLookUpEdit.Tag.IsNotNull() && diachiLookUpEdit.Tag.IsTypeOf<dmdiachi>()) {
						diachiLookUpEdit.EditValue = diachiLookUpEdit.Tag.As<dmdiachi>().viettat;
					}
				}
			};
			
			diachiLookUpEdit.EditValueChanged += (sender, e) => {
				// Picking an address copies its parts onto the customer, then refreshes the composed
				// address (under Mono ResetCurrentItem leaves the bound editors as they were).
				if (CurKhachhang.IsNotNull()) {
					CurKhachhang.SetDiachi(diachiLookUpEdit.GetSelectedDataRow().As<dmdiachi>());
					diachiMemoEdit.DataBindings[0].ReadValue();
				}
			};
			
			#region [xGrpCLSDV]
			
			rpRemove.ButtonClick += (sender, e) => {
				// Acts only on the button whose Tag is "remove".
				if (string.Concat(e.Button.Tag) == "remove") {
					if (XMsgBox.Ques("Chắc chắn xóa khỏi danh sách.?", this)) {
						var dr = ClsGridView.GetFocusedRow<psdichvu>(gridCLSDVView);
						if (dr.IsNotNull()) {
							// A row whose trangthai is null or 0 can be removed by anyone. After a
							// receipt sets it to 1, only the account "admin" can remove it.
							if (dr.trangthai.toDecimalForce0() == 0 || (login.IsNotNull() && login.NhanVienLV.IsNotNull() && login.NhanVienLV.TaiKhoan.forceEqual("admin"))) {
								// Only rows already stored (oid above 0) are recorded for
								// deletion. Rows that were never saved just leave the grid.
								if (dr.oid > 0) {
									if (CurKhachhang.RemoveOids.IsNull()) CurKhachhang.RemoveOids = new List<long>();
									CurKhachhang.RemoveOids.Add(dr.oid);
								}
								gridCLSDVView.DeleteSelectedRows();
							} else {
								XMsgBox.Warn("Dịch vụ đã in phiếu thu. Không thể xóa. Vui lòng liên hệ quản trị hệ thống.", this);
							}
						}
						
					}
				}
			};
			#endregion
			
			gridDanhsachView.CustomUnboundColumnData += (sender, e) => {
				GridView v = sender.CastToModel<GridView>();
				if (e.IsGetData && e.Column.FieldName == "u_gioitinh") {
					// A gioitinh of 0 or a missing value shows Nữ. Any other value shows Nam.
					if (ClsGridView.GetListSourceRowCellValue(v, e, "gioitinh").toDecimalForce0() == 0) {
						e.Value = "Nữ";
					} else {
						e.Value = "Nam";
					}
				}
			};
			gridCLSDVView.CustomUnboundColumnData += (sender, e) => {
				GridView v = sender.CastToModel<GridView>();
				if (e.IsGetData && e.Column.FieldName == "tencls") {
					// tencls is unbound, so each row's name is looked up from its macls.
					e.Value = DentalCatalog.GetTencls(ClsGridView.GetListSourceRowCellValue(v, e, "macls").toVString());
				}
			};
			
			// Khi danh sách khách hàng thay đổi cập nhật psdichvu bên dưới.
			gridDanhsachView.FocusedRowChanged+= (sender,e) => {
				// Acts only in view mode. While editing, moving focus in the list does not swap
				// the customer being edited.
				if (StateForm == v_StateForm.Xem) {
					CurKhachhang = ClsGridView.GetFocusedRow<dmkhachhang>(gridDanhsachView);
					ClsGridView.ChangeDataSource(gridCLSDV, new List<psdichvu>());
					if (CurKhachhang.IsNotNull()
					    && CurKhachhang.Psdichvus.IsNotNullAndAny()) {
						ClsGridView.ChangeDataSource(gridCLSDV,CurKhachhang.Psdichvus);
					}
				}
			};
			gridCLSDVView.FocusedRowChanged+= (sender,e) => {
				// The detail editors are bound to a one-item list holding the focused service row.
				// With no row focused, the empty list leaves them without a current item.
				psdichvuBindingSource.DataSource = new List<psdichvu>();
				var dr = ClsGridView.GetFocusedRow<psdichvu>(gridCLSDV);
				if (dr.IsNotNull()) psdichvuBindingSource.DataSource = new List<psdichvu>{dr};
			};
		}
		/// <summary>
		/// Encodes a fixed text with error-correction level Q and renders 20 pixels per module.
		/// </summary>
		private Image CreateQR(){
			string Nguoidat =$"EXAMPLE MEDICAL CENTER";
			var qrGenerator = new QRCodeGenerator();
			var qrCodeData = qrGenerator.CreateQrCode(Nguoidat, QRCodeGenerator.ECCLevel.Q);
			var qrCode = new QRCode(qrCodeData);
			return qrCode.GetGraphic(20);
		}
		/// <summary>
		/// With defaultDmcls given, adds that service without a dialog; otherwise the user picks
		/// one. A cancelled pick still rebinds the grid.
		/// </summary>
		private void ChooseCLS(dmcls defaultDmcls = null) {
			List<psdichvu> dataSource = ClsGridView.DataSource<psdichvu>(gridCLSDV);
			if (dataSource.IsNull()) dataSource = new List<psdichvu>();
			object obj = null;
			if (defaultDmcls.IsNotNull()) {
				obj = defaultDmcls;
			}
			else
				obj = ClsSelectItem.ShowDialogSelectOneItem(Dmcls, "Chọn dịch vụ thực hiện", this);
			if (obj.IsNotNull() && obj.IsTypeOf<dmcls>()) {
				// The sampling, receipt and result times all share one DATESYS value. The other
				// fields take the catalogue defaults.
				DateTime a = CmdPgSQL.DATESYS;
				psdichvu ss = obj.As<dmcls>().CreatePsdichvu();
				ss.ngaylaymau = a;
				ss.ngaynhanmau = a;
				ss.ngayketqua = a;
				ss.noiguimau = DentalCatalog.GetDefault(v_DMDefault.noiguimau);
				ss.mabacsi = DentalCatalog.GetDefault(v_DMDefault.dmbacsi_chidinh);
				ss.mathuchien = DentalCatalog.GetDefault(v_DMDefault.dmbacsi_thuchien);
				ss.loaimau = DentalCatalog.GetDefault(v_DMDefault.loaimau);
				ss.vitrilaymau = DentalCatalog.GetDefault(v_DMDefault.vitrilaymau);
				ss.chandoan = DentalCatalog.GetDefault(v_DMDefault.chandoan);

				dataSource.Add(ss);
			}

			ClsGridView.ChangeDataSource(gridCLSDV, dataSource);
			// Focuses the last row, which is the new one when a service was added. An empty list
			// gives a handle of -1.
			gridCLSDVView.FocusedRowHandle = dataSource.Count - 1;
		}
		/// <summary>
		/// Dispatches on the menu caption. An unknown caption only reaches XWait.nowait.
		/// </summary>
		private void PopupMenuItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try {
				switch (e.Item.Caption) {
					case "Thiết kế trang in Phiếu kết quả - Test nhanh":
						Printer.ShowDesign();
						break;
					case "Thiết kế trang in Phiếu kết quả - RT PCR":
						PrinterPCR.ShowDesign();
						break;
					case "Thiết kế trang in":
						PrinterEmpty.ShowDesign();
						break;
					case "Thiết kế trang in phiếu thu":
						PrinterPhieuthu.ShowDesign();
						break;
				}
				XWait.nowait();
			}
			catch (Exception ex) {
				XMsgBox.Error("Lỗi thao tác - {0}".toVFormat(e.Item.Caption), ex);
			}
		}

		/// <summary>
		/// The setter wraps the customer in a one-item list, or an empty list for null, so the
		/// bound editors show that customer or clear.
		/// </summary>
		private dmkhachhang CurKhachhang {
			get {
				return fCurKhachhang;
			}
			set {
				fCurKhachhang = value;
				var vs = new List<dmkhachhang>();
				if (fCurKhachhang.IsNotNull()) {
					vs.Add(fCurKhachhang);
				}
				dmkhachhangBindingSource.DataSource = vs;
			}
		}
		/// <summary>
		/// Applies the mode. Them also clears the address editors and the service grid, creates a
		/// new customer with a code from CreateMakh, and adds the default service when there is
		/// one. The rest of the setter sets read-only and visibility flags from the new mode.
		/// </summary>
		private v_StateForm StateForm {
			get {
				return fStateForm;
			}
			set {
				fStateForm = value;
				switch (StateForm) {
					case v_StateForm.Them:
					case v_StateForm.Sua:
						xButton.XButtonState = BtnStateEnum.Sua;

						if (StateForm == v_StateForm.Them) {
							hotenTextEdit.Focus();
							sonhaButtonEdit.EditValue = "";
							diachiLookUpEdit.EditValue = "";
							ClsGridView.ChangeDataSource(gridCLSDV, new List<psdichvu>());
							CurKhachhang = new dmkhachhang {IsNew = true};
							makhTextEdit.Text = CurKhachhang.CreateMakh();
							dmkhachhangBindingSource.ResetCurrentItem();
							if (dmclsDefault.IsNotNull()) {
								ChooseCLS(dmclsDefault);
							}
						}

						break;
					case v_StateForm.Xem:
						xButton.XButtonState = BtnStateEnum.Xem;
						break;
				}
				// Customer and detail editors are editable only outside Xem. The list grid and the
				// report date range are locked while editing.
				ClsControl.SetReadOnlyBaseEditContainerControl(xButton.XButtonState == BtnStateEnum.Xem, layoutKhachang);
				// The customer code and the composed address stay read-only even while editing,
				// because CreateMakh and SetDiachi fill them.
				ClsControl.SetReadOnly(true, makhTextEdit, diachiMemoEdit);
				ClsGridView.SetLockGridview(gridDanhsach, xButton.XButtonState != BtnStateEnum.Xem);
				xGrpCLSDV.CustomHeaderButtons.ForEachIfNotNull(x=>x.Properties.Enabled=fStateForm != v_StateForm.Xem);
				// The remove column is editable and visible only while adding or editing. The
				// list's Xem button works only in view mode.
				colRemove.OptionsColumn.AllowEdit = fStateForm != v_StateForm.Xem;
				colRemove.Visible = colRemove.OptionsColumn.AllowEdit;
				xButtonDanhsach.Enabled = fStateForm == v_StateForm.Xem;
				ClsControl.SetReadOnlyBaseEditContainerControl(xButton.XButtonState != BtnStateEnum.Xem, baocaoLayoutControl);
				if (CurKhachhang.IsNotNull()) {
					CurKhachhang.SetEditOnForm(fStateForm != v_StateForm.Xem);
				}
				ClsControl.SetReadOnlyBaseEditContainerControl(xButton.XButtonState == BtnStateEnum.Xem, layoutChidinh);

			}
		}

		/// <summary>
		/// Sets the editor to the ValueMember of the first data-source item whose boolean property
		/// keyMacdinhBool is true. It does nothing for a null editor, an empty source or no flagged
		/// item.
		/// </summary>
		private void SetDefaultValueLookUpEdit(LookUpEdit lookUpEdit, string keyMacdinhBool) {
			if (lookUpEdit.IsNull()) return;
			List<object> dataSource = lookUpEdit.Properties.DataSource.CastToList<object>();
			if (dataSource.IsNullOrNotAny()) return;
			var ss = dataSource.Where(x => ObjectProperties.GetValueProperty(x, keyMacdinhBool).toBool());
			if (ss.IsNotNullAndAny())
				lookUpEdit.EditValue = ObjectProperties.GetValueProperty(ss.First(), lookUpEdit.Properties.ValueMember);
		}

		/// <summary>
		/// Checks the fields in order and stops at the first failure with a warning and a focused
		/// editor. It returns true only if every check passes.
		/// </summary>
		private bool CheckSave() {
			if (CurKhachhang.hoten.IsEmpty()) {
				XMsgBox.Warn("Họ tên không thể rỗng.", this);
				hotenTextEdit.Focus();
				return false;
			}
			if(CurKhachhang.gioitinh.IsNull()) {
				XMsgBox.Warn("Chưa chọn giới tính.", this);
				gioitinhLookUpEdit.Focus();
				return false;
			}
			// A birth date that formats as "01/01/0001" is DateTime.MinValue, and it counts as not
			// chosen.
			if (CurKhachhang.ngaysinh.IsNull() || CurKhachhang.ngaysinh.toStringChuan("dd/MM/yyyy")=="01/01/0001") {
				XMsgBox.Warn("Chưa chọn ngày sinh.", this);
				ngaysinhDateEdit.Focus();
				return false;
			}
			if (CurKhachhang.dienthoai.IsEmpty()) {
				XMsgBox.Warn("Số điện thoại không thể rỗng.", this);
				dienthoaiTextEdit.Focus();
				return false;
			}
			// matinh, mahuyen and maxa come from picking an address, so each one must be set
			// before saving.
			if(CurKhachhang.matinh.IsEmpty()) {
				XMsgBox.Warn("Chưa chọn địa chỉ [Tỉnh,Thành phố].", this);
				diachiLookUpEdit.Focus();
				return false;
			}
			if(CurKhachhang.mahuyen.IsEmpty()) {
				XMsgBox.Warn("Chưa chọn địa chỉ [Huyện,Quận].", this);
				diachiLookUpEdit.Focus();
				return false;
			}
			if(CurKhachhang.maxa.IsEmpty()) {
				XMsgBox.Warn("Chưa chọn địa chỉ [Xã, Thị trấn].", this);
				diachiLookUpEdit.Focus();
				return false;
			}
			if(CurKhachhang.diachi.IsEmpty()) {
				XMsgBox.Warn("Địa chỉ không thể rỗng.", this);
				ngaysinhDateEdit.Focus();
				return false;
			}
			return true;
		}
	}
}
