/*
 * Keeps one shared, default-built instance of each listed entity type, reachable from anywhere as
 * currentObj followed by the field name. There are no methods. The runtime builds every instance
 * in declaration order the first time any field of the class is needed, and the instances then
 * live for the rest of the application domain. Callers read a field, may change the object it
 * holds, or may assign a new object. Either change is seen by every later reader of that field.
 * Nothing has to be called first, and nothing here resets, re-creates or disposes these objects.
 */
using PELBETOR.Entity.selnerix;

namespace PELBETOR.Entity
{
    /// <summary>
    /// Being static, the class cannot be instantiated or derived from, so each field exists once
    /// per application domain rather than once per object. It has no static constructor, so the
    /// runtime may run the field initializers at any point before the first field access instead of
    /// exactly at it. If any constructor listed below throws, the whole type initialization fails.
    /// From then on, every access to any field of this class throws TypeInitializationException,
    /// even for fields whose own constructor would have succeeded. Each type named here must
    /// therefore have a parameterless constructor that this class can reach.
    /// </summary>
    public static class currentObj
    {
        /// <summary>
        /// Several entity types share a short name across namespaces. The field names carry a
        /// suffix such as _debt, _equip, _glines, _hrm, _recycle or _selnerix so they stay distinct
        /// within this one class. The unsuffixed name goes to the type in the current namespace.
        /// </summary>
        public static PELBETOR.Entity.debt.dmkho dmkho_debt = new PELBETOR.Entity.debt.dmkho();
        /// <summary>
        /// The short name chungtu belongs to three namespaces here: this debt field,
        /// chungtu_recycle in the recycle group, and the unsuffixed chungtu from current further
        /// down. A caller picks the namespace by the field name alone. Writing currentObj.chungtu
        /// where the debt record was meant compiles without complaint, because the two are separate
        /// types, and it silently works on a different object.
        /// </summary>
        public static PELBETOR.Entity.debt.chungtu chungtu_debt = new PELBETOR.Entity.debt.chungtu();
        /// <summary>
        /// This debt field has no suffix because no other field in the class is called users. If a
        /// second users type is ever added from another namespace, one of the two fields must be
        /// renamed. C# rejects two members of one class with the same name (error CS0102). Renaming
        /// this one would also break every caller that reads currentObj.users.
        /// </summary>
        public static PELBETOR.Entity.debt.users users = new PELBETOR.Entity.debt.users();
        /// <summary>
        /// nhatky_debt and the current group's nhatky share a short name, so one needs a suffix.
        /// nhatkysync in the selnerix group and nhatkytk in the current group are different type
        /// names, so they need none. Two fields clash only when their full names are identical, not
        /// when one name starts with another.
        /// </summary>
        public static PELBETOR.Entity.debt.nhatky nhatky_debt = new PELBETOR.Entity.debt.nhatky();
        /// <summary>
        /// Pairs with the unsuffixed congno from the current group. congnotu and pscongnotu, also
        /// in the current group, are separate names and do not clash with either field.
        /// </summary>
        public static PELBETOR.Entity.debt.congno congno_debt = new PELBETOR.Entity.debt.congno();
        /// <summary>
        /// pshdxn appears three times: here for debt, as pshdxn_recycle, and as the unsuffixed
        /// pshdxn in the current group. pshdxncls in the current group is a separate type name.
        /// Code that moves data between these objects must name each field explicitly, because
        /// their types differ even though the short names match.
        /// </summary>
        public static PELBETOR.Entity.debt.pshdxn pshdxn_debt = new PELBETOR.Entity.debt.pshdxn();
        /// <summary>
        /// Most equip fields carry no suffix because no other namespace used in this class has the
        /// same short name. dmtaisankh and dmtaisanng further down the group are distinct types,
        /// not variants of this field. Only dshoidong_equip, dmquocgia_equip and capsoct_equip in
        /// this group needed a suffix.
        /// </summary>
        public static PELBETOR.Entity.equip.dmtaisan dmtaisan = new PELBETOR.Entity.equip.dmtaisan();
        public static PELBETOR.Entity.equip.hdxnct hdxnct = new PELBETOR.Entity.equip.hdxnct();
        /// <summary>
        /// Counterpart of the unsuffixed dshoidong in the current group. dshoichan in the current
        /// group is a different name and unrelated to this pair as far as the naming rule goes.
        /// </summary>
        public static PELBETOR.Entity.equip.dshoidong dshoidong_equip = new PELBETOR.Entity.equip.dshoidong();
        public static PELBETOR.Entity.equip.dmtaisankh dmtaisankh = new PELBETOR.Entity.equip.dmtaisankh();
        public static PELBETOR.Entity.equip.dmloaitsydc dmloaitsydc = new PELBETOR.Entity.equip.dmloaitsydc();
        public static PELBETOR.Entity.equip.dmtaisanng dmtaisanng = new PELBETOR.Entity.equip.dmtaisanng();
        public static PELBETOR.Entity.equip.dmnhomts dmnhomts = new PELBETOR.Entity.equip.dmnhomts();
        /// <summary>
        /// Counterpart of the unsuffixed dmquocgia in the current group. Each object is created
        /// independently, so assigning a value on one leaves the other untouched. This holds even
        /// though the two types share a short name.
        /// </summary>
        public static PELBETOR.Entity.equip.dmquocgia dmquocgia_equip = new PELBETOR.Entity.equip.dmquocgia();
        public static PELBETOR.Entity.equip.dmnoimua dmnoimua = new PELBETOR.Entity.equip.dmnoimua();
        public static PELBETOR.Entity.equip.dmnhapp dmnhapp = new PELBETOR.Entity.equip.dmnhapp();
        public static PELBETOR.Entity.equip.dmmucdohuhong dmmucdohuhong = new PELBETOR.Entity.equip.dmmucdohuhong();
        public static PELBETOR.Entity.equip.dmloaitien dmloaitien = new PELBETOR.Entity.equip.dmloaitien();
        /// <summary>
        /// dmkhohang does not clash with dmkho_debt or the current group's dmkho, because member
        /// names must match exactly to collide. It therefore keeps its type name unchanged.
        /// </summary>
        public static PELBETOR.Entity.equip.dmkhohang dmkhohang = new PELBETOR.Entity.equip.dmkhohang();
        public static PELBETOR.Entity.equip.dmdkthanhtoan dmdkthanhtoan = new PELBETOR.Entity.equip.dmdkthanhtoan();
        /// <summary>
        /// Counterpart of the unsuffixed capsoct near the end of the current group. Both are built
        /// during the same type initialization, this one earlier, because static field initializers
        /// run in the order they appear.
        /// </summary>
        public static PELBETOR.Entity.equip.capsoct capsoct_equip = new PELBETOR.Entity.equip.capsoct();
        /// <summary>
        /// dmtinhtrang from equip keeps its bare name. The current group's dmtinhtrangoi and
        /// dmtinhtrangkh, and the hrm group's dmtinhtranghonnhan, are distinct names that do not
        /// conflict with it.
        /// </summary>
        public static PELBETOR.Entity.equip.dmtinhtrang dmtinhtrang = new PELBETOR.Entity.equip.dmtinhtrang();

        /// <summary>
        /// These fields already carry the lorrinor prefix in their type names, so they need no
        /// extra suffix to stay unique.
        /// </summary>
        public static PELBETOR.Entity.lorrinor.lorrinor_xetnghiem lorrinor_xetnghiem = new PELBETOR.Entity.lorrinor.lorrinor_xetnghiem();
        /// <summary>
        /// Field and type share one name here. Inside this class, that simple name in an expression
        /// resolves to the field, and C# still allows type lookups through it. Code outside writes
        /// currentObj.lorrinor_quanhe to reach the instance.
        /// </summary>
        public static PELBETOR.Entity.lorrinor.lorrinor_quanhe lorrinor_quanhe = new PELBETOR.Entity.lorrinor.lorrinor_quanhe();
        /// <summary>
        /// lorrinor_qtdieutri and the current group's qtdieutri are different names, so both exist
        /// without a suffix. They are still different types in different namespaces, and each holds
        /// its own object.
        /// </summary>
        public static PELBETOR.Entity.lorrinor.lorrinor_qtdieutri lorrinor_qtdieutri = new PELBETOR.Entity.lorrinor.lorrinor_qtdieutri();
        public static PELBETOR.Entity.lorrinor.lorrinor_phacdo lorrinor_phacdo = new PELBETOR.Entity.lorrinor.lorrinor_phacdo();
        public static PELBETOR.Entity.lorrinor.lorrinor_gdxutri lorrinor_gdxutri = new PELBETOR.Entity.lorrinor.lorrinor_gdxutri();
        public static PELBETOR.Entity.lorrinor.lorrinor_gddieutri lorrinor_gddieutri = new PELBETOR.Entity.lorrinor.lorrinor_gddieutri();
        /// <summary>
        /// Sits beside the current group's dmxutri without a clash, because the lorrinor prefix is
        /// part of the type name itself. The same holds for lorrinor_dmxetnghiem, whose short name
        /// does not appear in any other group.
        /// </summary>
        public static PELBETOR.Entity.lorrinor.lorrinor_dmxutri lorrinor_dmxutri = new PELBETOR.Entity.lorrinor.lorrinor_dmxutri();
        public static PELBETOR.Entity.lorrinor.lorrinor_dmxetnghiem lorrinor_dmxetnghiem = new PELBETOR.Entity.lorrinor.lorrinor_dmxetnghiem();
        public static PELBETOR.Entity.lorrinor.lorrinor_dmtrieuchung lorrinor_dmtrieuchung = new PELBETOR.Entity.lorrinor.lorrinor_dmtrieuchung();
        public static PELBETOR.Entity.lorrinor.lorrinor_dmnoikhangdinhhiv lorrinor_dmnoikhangdinhhiv = new PELBETOR.Entity.lorrinor.lorrinor_dmnoikhangdinhhiv();
        public static PELBETOR.Entity.lorrinor.lorrinor_dmloaibn lorrinor_dmloaibn = new PELBETOR.Entity.lorrinor.lorrinor_dmloaibn();
        public static PELBETOR.Entity.lorrinor.lorrinor_dmchon lorrinor_dmchon = new PELBETOR.Entity.lorrinor.lorrinor_dmchon();
        public static PELBETOR.Entity.lorrinor.lorrinor_dieutritaixa lorrinor_dieutritaixa = new PELBETOR.Entity.lorrinor.lorrinor_dieutritaixa();
        /// <summary>
        /// Last of the lorrinor group. No lorrinor type appears elsewhere in the class, so a new
        /// lorrinor entity can be added here as another prefixed field with no rename.
        /// </summary>
        public static PELBETOR.Entity.lorrinor.lorrinor_dieutriarv lorrinor_dieutriarv = new PELBETOR.Entity.lorrinor.lorrinor_dieutriarv();

        /// <summary>
        /// dsnhanvien and dmnhanvien_glines are different types within glines. The suffix sits on
        /// dmnhanvien_glines because the current group also declares an unsuffixed dmnhanvien.
        /// </summary>
        public static PELBETOR.Entity.glines.dsnhanvien dsnhanvien = new PELBETOR.Entity.glines.dsnhanvien();
        public static PELBETOR.Entity.glines.dshocvien dshocvien = new PELBETOR.Entity.glines.dshocvien();
        /// <summary>
        /// Counterpart of the unsuffixed dmnhanvien from current, near the end of the class.
        /// Reading currentObj.dmnhanvien never reaches this object; only the suffixed name does.
        /// </summary>
        public static PELBETOR.Entity.glines.dmnhanvien dmnhanvien_glines = new PELBETOR.Entity.glines.dmnhanvien();
        public static PELBETOR.Entity.glines.pschidaotuyen pschidaotuyen = new PELBETOR.Entity.glines.pschidaotuyen();
        public static PELBETOR.Entity.glines.dmhocvi dmhocvi = new PELBETOR.Entity.glines.dmhocvi();
        public static PELBETOR.Entity.glines.dmkythuat dmkythuat = new PELBETOR.Entity.glines.dmkythuat();
        /// <summary>
        /// Counterpart of the current group's dmketqua. Pick the suffixed name when the glines type
        /// is meant.
        /// </summary>
        public static PELBETOR.Entity.glines.dmketqua dmketqua_glines = new PELBETOR.Entity.glines.dmketqua();
        /// <summary>
        /// Counterpart of the current group's dmdanhgia. Like every field here it is public and not
        /// readonly, so any code may replace the object. Readers that kept the old reference keep
        /// using the old object.
        /// </summary>
        public static PELBETOR.Entity.glines.dmdanhgia dmdanhgia_glines = new PELBETOR.Entity.glines.dmdanhgia();
        public static PELBETOR.Entity.glines.dmchuyenmon dmchuyenmon = new PELBETOR.Entity.glines.dmchuyenmon();
        /// <summary>
        /// Last field of the glines group. Fields in this group without a suffix have short names
        /// found in no other group of the class.
        /// </summary>
        public static PELBETOR.Entity.glines.dmcapdt dmcapdt = new PELBETOR.Entity.glines.dmcapdt();

        /// <summary>
        /// In the hrm group, only phauthuat_hrm and chucnang_hrm carry a suffix. Every other hrm
        /// short name is unique within the class, so its field takes the type name unchanged.
        /// </summary>
        public static PELBETOR.Entity.hrm.qthuongpc qthuongpc = new PELBETOR.Entity.hrm.qthuongpc();
        public static PELBETOR.Entity.hrm.hopdongld hopdongld = new PELBETOR.Entity.hrm.hopdongld();
        public static PELBETOR.Entity.hrm.ngach ngach = new PELBETOR.Entity.hrm.ngach();
        public static PELBETOR.Entity.hrm.dmloaicongchuc dmloaicongchuc = new PELBETOR.Entity.hrm.dmloaicongchuc();
        public static PELBETOR.Entity.hrm.kyluat kyluat = new PELBETOR.Entity.hrm.kyluat();
        public static PELBETOR.Entity.hrm.dmtochuc dmtochuc = new PELBETOR.Entity.hrm.dmtochuc();
        public static PELBETOR.Entity.hrm.dmchucvutochuc dmchucvutochuc = new PELBETOR.Entity.hrm.dmchucvutochuc();
        public static PELBETOR.Entity.hrm.daotao daotao = new PELBETOR.Entity.hrm.daotao();
        public static PELBETOR.Entity.hrm.dmnoidungdaotao dmnoidungdaotao = new PELBETOR.Entity.hrm.dmnoidungdaotao();
        public static PELBETOR.Entity.hrm.khenthuong khenthuong = new PELBETOR.Entity.hrm.khenthuong();
        public static PELBETOR.Entity.hrm.thamgiatochuc thamgiatochuc = new PELBETOR.Entity.hrm.thamgiatochuc();
        public static PELBETOR.Entity.hrm.qtkhenthuong qtkhenthuong = new PELBETOR.Entity.hrm.qtkhenthuong();
        public static PELBETOR.Entity.hrm.qtkyluat qtkyluat = new PELBETOR.Entity.hrm.qtkyluat();
        public static PELBETOR.Entity.hrm.truyluong truyluong = new PELBETOR.Entity.hrm.truyluong();
        public static PELBETOR.Entity.hrm.truylanh truylanh = new PELBETOR.Entity.hrm.truylanh();
        public static PELBETOR.Entity.hrm.trunhanvien trunhanvien = new PELBETOR.Entity.hrm.trunhanvien();
        public static PELBETOR.Entity.hrm.tientruc tientruc = new PELBETOR.Entity.hrm.tientruc();
        public static PELBETOR.Entity.hrm.tienthemgio tienthemgio = new PELBETOR.Entity.hrm.tienthemgio();
        public static PELBETOR.Entity.hrm.tiendienthoai tiendienthoai = new PELBETOR.Entity.hrm.tiendienthoai();
        public static PELBETOR.Entity.hrm.tienan tienan = new PELBETOR.Entity.hrm.tienan();
        public static PELBETOR.Entity.hrm.tienabc tienabc = new PELBETOR.Entity.hrm.tienabc();
        public static PELBETOR.Entity.hrm.thuong thuong = new PELBETOR.Entity.hrm.thuong();
        public static PELBETOR.Entity.hrm.thoiviec thoiviec = new PELBETOR.Entity.hrm.thoiviec();
        public static PELBETOR.Entity.hrm.thiduathang thiduathang = new PELBETOR.Entity.hrm.thiduathang();
        public static PELBETOR.Entity.hrm.themgioksk themgioksk = new PELBETOR.Entity.hrm.themgioksk();
        public static PELBETOR.Entity.hrm.themgio themgio = new PELBETOR.Entity.hrm.themgio();
        public static PELBETOR.Entity.hrm.thangchamcong thangchamcong = new PELBETOR.Entity.hrm.thangchamcong();
        public static PELBETOR.Entity.hrm.thamgiabhyt thamgiabhyt = new PELBETOR.Entity.hrm.thamgiabhyt();
        public static PELBETOR.Entity.hrm.thamgiabhxh thamgiabhxh = new PELBETOR.Entity.hrm.thamgiabhxh();
        public static PELBETOR.Entity.hrm.thamgiabhtn thamgiabhtn = new PELBETOR.Entity.hrm.thamgiabhtn();
        public static PELBETOR.Entity.hrm.quyennhom quyennhom = new PELBETOR.Entity.hrm.quyennhom();
        public static PELBETOR.Entity.hrm.quyendonvi quyendonvi = new PELBETOR.Entity.hrm.quyendonvi();
        public static PELBETOR.Entity.hrm.qthuongluong qthuongluong = new PELBETOR.Entity.hrm.qthuongluong();
        public static PELBETOR.Entity.hrm.qtcongtac qtcongtac = new PELBETOR.Entity.hrm.qtcongtac();
        public static PELBETOR.Entity.hrm.phucapkhac phucapkhac = new PELBETOR.Entity.hrm.phucapkhac();
        /// <summary>
        /// Counterpart of the current group's unsuffixed phauthuat. dsphauthuat, tksanbdphauthuat
        /// and dmcongviecphauthuat in the current group are separate names and need no suffix.
        /// </summary>
        public static PELBETOR.Entity.hrm.phauthuat phauthuat_hrm = new PELBETOR.Entity.hrm.phauthuat();
        public static PELBETOR.Entity.hrm.pcuudainghe pcuudainghe = new PELBETOR.Entity.hrm.pcuudainghe();
        public static PELBETOR.Entity.hrm.pchienvat pchienvat = new PELBETOR.Entity.hrm.pchienvat();
        public static PELBETOR.Entity.hrm.pcdochai pcdochai = new PELBETOR.Entity.hrm.pcdochai();
        public static PELBETOR.Entity.hrm.pccongvu pccongvu = new PELBETOR.Entity.hrm.pccongvu();
        public static PELBETOR.Entity.hrm.nvthiduathang nvthiduathang = new PELBETOR.Entity.hrm.nvthiduathang();
        public static PELBETOR.Entity.hrm.nhanvientamung nhanvientamung = new PELBETOR.Entity.hrm.nhanvientamung();
        public static PELBETOR.Entity.hrm.nvdicongtac nvdicongtac = new PELBETOR.Entity.hrm.nvdicongtac();
        /// <summary>
        /// ngoaingu and dmngoaingu, a little further down this group, are both hrm types with
        /// different names. They coexist without a suffix.
        /// </summary>
        public static PELBETOR.Entity.hrm.ngoaingu ngoaingu = new PELBETOR.Entity.hrm.ngoaingu();
        public static PELBETOR.Entity.hrm.nghiphep nghiphep = new PELBETOR.Entity.hrm.nghiphep();
        public static PELBETOR.Entity.hrm.ngayletet ngayletet = new PELBETOR.Entity.hrm.ngayletet();
        public static PELBETOR.Entity.hrm.ngaycongnhanvien ngaycongnhanvien = new PELBETOR.Entity.hrm.ngaycongnhanvien();
        public static PELBETOR.Entity.hrm.ngaychamcong ngaychamcong = new PELBETOR.Entity.hrm.ngaychamcong();
        public static PELBETOR.Entity.hrm.luonghopdong luonghopdong = new PELBETOR.Entity.hrm.luonghopdong();
        public static PELBETOR.Entity.hrm.qtdaotao qtdaotao = new PELBETOR.Entity.hrm.qtdaotao();
        public static PELBETOR.Entity.hrm.khoachamcongdonvi khoachamcongdonvi = new PELBETOR.Entity.hrm.khoachamcongdonvi();
        public static PELBETOR.Entity.hrm.nguoithan nguoithan = new PELBETOR.Entity.hrm.nguoithan();
        public static PELBETOR.Entity.hrm.khamsuckhoe khamsuckhoe = new PELBETOR.Entity.hrm.khamsuckhoe();
        public static PELBETOR.Entity.hrm.dmhinhthucktkl dmhinhthucktkl = new PELBETOR.Entity.hrm.dmhinhthucktkl();
        public static PELBETOR.Entity.hrm.dmphucap dmphucap = new PELBETOR.Entity.hrm.dmphucap();
        public static PELBETOR.Entity.hrm.dmcapktkl dmcapktkl = new PELBETOR.Entity.hrm.dmcapktkl();
        public static PELBETOR.Entity.hrm.dmdanhhieuthidua dmdanhhieuthidua = new PELBETOR.Entity.hrm.dmdanhhieuthidua();
        public static PELBETOR.Entity.hrm.dmloaiquanhe dmloaiquanhe = new PELBETOR.Entity.hrm.dmloaiquanhe();
        public static PELBETOR.Entity.hrm.dmloaihdld dmloaihdld = new PELBETOR.Entity.hrm.dmloaihdld();
        public static PELBETOR.Entity.hrm.dmloaitochuc dmloaitochuc = new PELBETOR.Entity.hrm.dmloaitochuc();
        public static PELBETOR.Entity.hrm.dotdanhgiacongchuc dotdanhgiacongchuc = new PELBETOR.Entity.hrm.dotdanhgiacongchuc();
        public static PELBETOR.Entity.hrm.dmxeploaithiduathang dmxeploaithiduathang = new PELBETOR.Entity.hrm.dmxeploaithiduathang();
        public static PELBETOR.Entity.hrm.dmxeploaicongchuc dmxeploaicongchuc = new PELBETOR.Entity.hrm.dmxeploaicongchuc();
        public static PELBETOR.Entity.hrm.dmxeploai dmxeploai = new PELBETOR.Entity.hrm.dmxeploai();
        public static PELBETOR.Entity.hrm.dmvanbang dmvanbang = new PELBETOR.Entity.hrm.dmvanbang();
        public static PELBETOR.Entity.hrm.dmtrangthaidaotao dmtrangthaidaotao = new PELBETOR.Entity.hrm.dmtrangthaidaotao();
        public static PELBETOR.Entity.hrm.dmtinhtranghonnhan dmtinhtranghonnhan = new PELBETOR.Entity.hrm.dmtinhtranghonnhan();
        public static PELBETOR.Entity.hrm.dmthoihandaotao dmthoihandaotao = new PELBETOR.Entity.hrm.dmthoihandaotao();
        public static PELBETOR.Entity.hrm.dmthanhphan dmthanhphan = new PELBETOR.Entity.hrm.dmthanhphan();
        public static PELBETOR.Entity.hrm.dmquanlynhanuoc dmquanlynhanuoc = new PELBETOR.Entity.hrm.dmquanlynhanuoc();
        public static PELBETOR.Entity.hrm.dmquanham dmquanham = new PELBETOR.Entity.hrm.dmquanham();
        public static PELBETOR.Entity.hrm.dmquandoi dmquandoi = new PELBETOR.Entity.hrm.dmquandoi();
        /// <summary>
        /// Distinct from the ngoaingu field earlier in this group. The two names differ only by the
        /// dm prefix, so picking the wrong one still compiles; check the field name when editing
        /// callers.
        /// </summary>
        public static PELBETOR.Entity.hrm.dmngoaingu dmngoaingu = new PELBETOR.Entity.hrm.dmngoaingu();
        public static PELBETOR.Entity.hrm.dmnganhang dmnganhang = new PELBETOR.Entity.hrm.dmnganhang();
        public static PELBETOR.Entity.hrm.dmmachamcong dmmachamcong = new PELBETOR.Entity.hrm.dmmachamcong();
        public static PELBETOR.Entity.hrm.dmloaitruylanh dmloaitruylanh = new PELBETOR.Entity.hrm.dmloaitruylanh();
        public static PELBETOR.Entity.hrm.dmloaithuong dmloaithuong = new PELBETOR.Entity.hrm.dmloaithuong();
        public static PELBETOR.Entity.hrm.dmloaiktkl dmloaiktkl = new PELBETOR.Entity.hrm.dmloaiktkl();
        public static PELBETOR.Entity.hrm.dmloaibienche dmloaibienche = new PELBETOR.Entity.hrm.dmloaibienche();
        public static PELBETOR.Entity.hrm.dmkhoantru dmkhoantru = new PELBETOR.Entity.hrm.dmkhoantru();
        public static PELBETOR.Entity.hrm.dmhocvan dmhocvan = new PELBETOR.Entity.hrm.dmhocvan();
        public static PELBETOR.Entity.hrm.dmhinhthucdaotao dmhinhthucdaotao = new PELBETOR.Entity.hrm.dmhinhthucdaotao();
        public static PELBETOR.Entity.hrm.dmhedaotao dmhedaotao = new PELBETOR.Entity.hrm.dmhedaotao();
        public static PELBETOR.Entity.hrm.dmchucdanh dmchucdanh = new PELBETOR.Entity.hrm.dmchucdanh();
        public static PELBETOR.Entity.hrm.dmchinhtri dmchinhtri = new PELBETOR.Entity.hrm.dmchinhtri();
        /// <summary>
        /// The blank line after this field does not start a new namespace. The next batch is still
        /// hrm, apart from the three fields whose types come from Hrm.v2.
        /// </summary>
        public static PELBETOR.Entity.hrm.dmchinhsach dmchinhsach = new PELBETOR.Entity.hrm.dmchinhsach();

        /// <summary>
        /// Continues the hrm group. Field names here follow the same rule: a bare type name unless
        /// another namespace in this class uses that short name.
        /// </summary>
        public static PELBETOR.Entity.hrm.dicongtac dicongtac = new PELBETOR.Entity.hrm.dicongtac();
        public static PELBETOR.Entity.hrm.bonhiem bonhiem = new PELBETOR.Entity.hrm.bonhiem();
        public static PELBETOR.Entity.hrm.danhgiacongchuc danhgiacongchuc = new PELBETOR.Entity.hrm.danhgiacongchuc();
        public static PELBETOR.Entity.hrm.congthuc congthuc = new PELBETOR.Entity.hrm.congthuc();
        public static PELBETOR.Entity.hrm.congtacphi congtacphi = new PELBETOR.Entity.hrm.congtacphi();
        public static PELBETOR.Entity.hrm.chuyenatm chuyenatm = new PELBETOR.Entity.hrm.chuyenatm();
        public static PELBETOR.Entity.hrm.chuky chuky = new PELBETOR.Entity.hrm.chuky();
        /// <summary>
        /// Counterpart of the current group's chucnang. The suffix is required because both fields
        /// would otherwise be named chucnang in the same class (error CS0102).
        /// </summary>
        public static PELBETOR.Entity.hrm.chucnang chucnang_hrm = new PELBETOR.Entity.hrm.chucnang();
        public static PELBETOR.Entity.hrm.chitietchuyenatm chitietchuyenatm = new PELBETOR.Entity.hrm.chitietchuyenatm();
        public static PELBETOR.Entity.hrm.chamcong chamcong = new PELBETOR.Entity.hrm.chamcong();
        public static PELBETOR.Entity.hrm.bhxhtra bhxhtra = new PELBETOR.Entity.hrm.bhxhtra();
        /// <summary>
        /// Last field built from the lowercase hrm namespace. The following fields come from
        /// Hrm.v2.
        /// </summary>
        public static PELBETOR.Entity.hrm.bangluong bangluong = new PELBETOR.Entity.hrm.bangluong();
        /// <summary>
        /// C# namespaces are case-sensitive, so Hrm.v2 is a separate namespace from hrm and not a
        /// child of it. Moving one of these types between the two changes its fully qualified name,
        /// and this declaration must change with it.
        /// </summary>
        public static PELBETOR.Entity.Hrm.v2.bangcapkhac bangcapkhac = new PELBETOR.Entity.Hrm.v2.bangcapkhac();
        public static PELBETOR.Entity.Hrm.v2.bac bac = new PELBETOR.Entity.Hrm.v2.bac();
        public static PELBETOR.Entity.Hrm.v2.abcqui abcqui = new PELBETOR.Entity.Hrm.v2.abcqui();

        /// <summary>
        /// The only field whose type comes from the over namespace. No other group declares
        /// pskhambhyt_92, so it needs no suffix.
        /// </summary>
        public static PELBETOR.Entity.over.pskhambhyt_92 pskhambhyt_92 = new PELBETOR.Entity.over.pskhambhyt_92();

        /// <summary>
        /// Every recycle field carries the _recycle suffix, because each of its short names
        /// (pshdxn, chungtu, chidinhcls) is also declared unsuffixed in the current group.
        /// </summary>
        public static PELBETOR.Entity.recycle.pshdxn pshdxn_recycle = new PELBETOR.Entity.recycle.pshdxn();
        public static PELBETOR.Entity.recycle.chungtu chungtu_recycle = new PELBETOR.Entity.recycle.chungtu();
        /// <summary>
        /// Counterpart of the current group's chidinhcls. chidinhnutrition in the current group is
        /// a different name and does not clash.
        /// </summary>
        public static PELBETOR.Entity.recycle.chidinhcls chidinhcls_recycle = new PELBETOR.Entity.recycle.chidinhcls();

        /// <summary>
        /// The using directive for selnerix does not change which types these fields bind to, because
        /// every field here is written with its fully qualified name.
        /// </summary>
        public static PELBETOR.Entity.selnerix.nhatkysync nhatkysync = new PELBETOR.Entity.selnerix.nhatkysync();
        /// <summary>
        /// nhatkysync and hoatdongkb keep bare names because no other group declares them.
        /// nhatkysync does not collide with nhatky or nhatky_debt, since member names must match
        /// exactly.
        /// </summary>
        public static PELBETOR.Entity.selnerix.hoatdongkb hoatdongkb = new PELBETOR.Entity.selnerix.hoatdongkb();
        /// <summary>
        /// Counterpart of the current group's unsuffixed dmbenhnhan. The using directive at the top
        /// would make the selnerix type visible by its short name, but the current group declares a
        /// field with that name, so inside this class the simple name means that field.
        /// </summary>
        public static PELBETOR.Entity.selnerix.dmbenhnhan dmbenhnhan_selnerix = new PELBETOR.Entity.selnerix.dmbenhnhan();

        /// <summary>
        /// Fields from the current namespace take their type names with no suffix. When a short
        /// name also exists in another namespace used here, this group owns the bare name and the
        /// other group's field gets the suffix. The types are built in the order written, so a
        /// constructor here that read another currentObj field declared later would still see null.
        /// </summary>
        public static PELBETOR.Entity.current.truyendich truyendich = new PELBETOR.Entity.current.truyendich();
        public static PELBETOR.Entity.current.thuchi thuchi = new PELBETOR.Entity.current.thuchi();
        public static PELBETOR.Entity.current.thangkt thangkt = new PELBETOR.Entity.current.thangkt();
        public static PELBETOR.Entity.current.tb_order tb_order = new PELBETOR.Entity.current.tb_order();
        /// <summary>
        /// Lowercase system does not clash with the System namespace, because C# is case-sensitive.
        /// Inside this class the simple name system refers to this field.
        /// </summary>
        public static PELBETOR.Entity.current.system system = new PELBETOR.Entity.current.system();
        public static PELBETOR.Entity.current.sokb sokb = new PELBETOR.Entity.current.sokb();
        /// <summary>
        /// Separate from lorrinor_qtdieutri, which is a different type in another namespace. The
        /// two names differ, so neither needs a suffix.
        /// </summary>
        public static PELBETOR.Entity.current.qtdieutri qtdieutri = new PELBETOR.Entity.current.qtdieutri();
        public static PELBETOR.Entity.current.psvisinh psvisinh = new PELBETOR.Entity.current.psvisinh();
        public static PELBETOR.Entity.current.pstonkhoxn pstonkhoxn = new PELBETOR.Entity.current.pstonkhoxn();
        public static PELBETOR.Entity.current.pstonkho pstonkho = new PELBETOR.Entity.current.pstonkho();
        public static PELBETOR.Entity.current.psthutunhanphieu psthutunhanphieu = new PELBETOR.Entity.current.psthutunhanphieu();
        public static PELBETOR.Entity.current.pssothutu pssothutu = new PELBETOR.Entity.current.pssothutu();
        public static PELBETOR.Entity.current.pskhamxn pskhamxn = new PELBETOR.Entity.current.pskhamxn();
        public static PELBETOR.Entity.current.pskhamha pskhamha = new PELBETOR.Entity.current.pskhamha();
        public static PELBETOR.Entity.current.pskehoachct pskehoachct = new PELBETOR.Entity.current.pskehoachct();
        public static PELBETOR.Entity.current.pshinhanh pshinhanh = new PELBETOR.Entity.current.pshinhanh();
        public static PELBETOR.Entity.current.psdmtothuphi psdmtothuphi = new PELBETOR.Entity.current.psdmtothuphi();
        public static PELBETOR.Entity.current.phimmacdinh phimmacdinh = new PELBETOR.Entity.current.phimmacdinh();
        public static PELBETOR.Entity.current.nu_quidoimau nu_quidoimau = new PELBETOR.Entity.current.nu_quidoimau();
        /// <summary>
        /// Bare-name owner of nhatky. The debt type of the same short name is reached through
        /// nhatky_debt.
        /// </summary>
        public static PELBETOR.Entity.current.nhatky nhatky = new PELBETOR.Entity.current.nhatky();
        public static PELBETOR.Entity.current.ngaylv ngaylv = new PELBETOR.Entity.current.ngaylv();
        public static PELBETOR.Entity.current.kqxetnghiem kqxetnghiem = new PELBETOR.Entity.current.kqxetnghiem();
        public static PELBETOR.Entity.current.kbmatgl kbmatgl = new PELBETOR.Entity.current.kbmatgl();
        public static PELBETOR.Entity.current.icdbacsi icdbacsi = new PELBETOR.Entity.current.icdbacsi();
        public static PELBETOR.Entity.current.hbtsbenh hbtsbenh = new PELBETOR.Entity.current.hbtsbenh();
        public static PELBETOR.Entity.current.hbqtsinhtruong hbqtsinhtruong = new PELBETOR.Entity.current.hbqtsinhtruong();
        public static PELBETOR.Entity.current.hbcnsinhhoat hbcnsinhhoat = new PELBETOR.Entity.current.hbcnsinhhoat();
        public static PELBETOR.Entity.current.goibenh goibenh = new PELBETOR.Entity.current.goibenh();
        /// <summary>
        /// Bare-name owner of dshoidong. The equip version is dshoidong_equip.
        /// </summary>
        public static PELBETOR.Entity.current.dshoidong dshoidong = new PELBETOR.Entity.current.dshoidong();
        public static PELBETOR.Entity.current.khambenh khambenh = new PELBETOR.Entity.current.khambenh();
        /// <summary>
        /// Separate from lorrinor_dmxutri, whose type name already differs. Both fields exist
        /// without a suffix.
        /// </summary>
        public static PELBETOR.Entity.current.dmxutri dmxutri = new PELBETOR.Entity.current.dmxutri();
        public static PELBETOR.Entity.current.dmttkhisinh dmttkhisinh = new PELBETOR.Entity.current.dmttkhisinh();
        public static PELBETOR.Entity.current.dmtinhtrangoi dmtinhtrangoi = new PELBETOR.Entity.current.dmtinhtrangoi();
        public static PELBETOR.Entity.current.dmtinhtrangkh dmtinhtrangkh = new PELBETOR.Entity.current.dmtinhtrangkh();
        /// <summary>
        /// dmthuoc_nt, dmthuoc222 and dmthuoc, later in this group, are three different types with
        /// three different field names. The underscore and digits are part of the type names, not a
        /// namespace suffix.
        /// </summary>
        public static PELBETOR.Entity.current.dmthuoc_nt dmthuoc_nt = new PELBETOR.Entity.current.dmthuoc_nt();
        public static PELBETOR.Entity.current.kbtmh kbtmh = new PELBETOR.Entity.current.kbtmh();
        public static PELBETOR.Entity.current.dmthuoc222 dmthuoc222 = new PELBETOR.Entity.current.dmthuoc222();
        public static PELBETOR.Entity.current.kbphukhoa kbphukhoa = new PELBETOR.Entity.current.kbphukhoa();
        public static PELBETOR.Entity.current.dmthanhtoan dmthanhtoan = new PELBETOR.Entity.current.dmthanhtoan();
        public static PELBETOR.Entity.current.dmsoyt dmsoyt = new PELBETOR.Entity.current.dmsoyt();
        public static PELBETOR.Entity.current.dmsinhthiet dmsinhthiet = new PELBETOR.Entity.current.dmsinhthiet();
        public static PELBETOR.Entity.current.dmppvc dmppvc = new PELBETOR.Entity.current.dmppvc();
        public static PELBETOR.Entity.current.dmplbenh dmplbenh = new PELBETOR.Entity.current.dmplbenh();
        public static PELBETOR.Entity.current.dmphim dmphim = new PELBETOR.Entity.current.dmphim();
        public static PELBETOR.Entity.current.kbmatte kbmatte = new PELBETOR.Entity.current.kbmatte();
        public static PELBETOR.Entity.current.dmnoigt dmnoigt = new PELBETOR.Entity.current.dmnoigt();
        public static PELBETOR.Entity.current.dmnhombenhlay dmnhombenhlay = new PELBETOR.Entity.current.dmnhombenhlay();
        public static PELBETOR.Entity.current.dmmayvantay dmmayvantay = new PELBETOR.Entity.current.dmmayvantay();
        public static PELBETOR.Entity.current.dmmasothue dmmasothue = new PELBETOR.Entity.current.dmmasothue();
        public static PELBETOR.Entity.current.dmlydothu dmlydothu = new PELBETOR.Entity.current.dmlydothu();
        public static PELBETOR.Entity.current.dmloainv dmloainv = new PELBETOR.Entity.current.dmloainv();
        public static PELBETOR.Entity.current.dmloaick dmloaick = new PELBETOR.Entity.current.dmloaick();
        /// <summary>
        /// Bare-name owner of dmkho. The debt version is dmkho_debt. dmkhoql, dmloaikhoql, dmkhocp
        /// and dmkhocls are unrelated names for the naming rule.
        /// </summary>
        public static PELBETOR.Entity.current.dmkho dmkho = new PELBETOR.Entity.current.dmkho();
        public static PELBETOR.Entity.current.dmgioitinh dmgioitinh = new PELBETOR.Entity.current.dmgioitinh();
        public static PELBETOR.Entity.current.dmdonvihd dmdonvihd = new PELBETOR.Entity.current.dmdonvihd();
        public static PELBETOR.Entity.current.dmdoituongkhocp dmdoituongkhocp = new PELBETOR.Entity.current.dmdoituongkhocp();
        public static PELBETOR.Entity.current.dmcosokcb dmcosokcb = new PELBETOR.Entity.current.dmcosokcb();
        public static PELBETOR.Entity.current.dmchidinh dmchidinh = new PELBETOR.Entity.current.dmchidinh();
        public static PELBETOR.Entity.current.dmcapdo dmcapdo = new PELBETOR.Entity.current.dmcapdo();
        public static PELBETOR.Entity.current.dmcachdt dmcachdt = new PELBETOR.Entity.current.dmcachdt();
        public static PELBETOR.Entity.current.dmbo dmbo = new PELBETOR.Entity.current.dmbo();
        public static PELBETOR.Entity.current.cosott cosott = new PELBETOR.Entity.current.cosott();
        /// <summary>
        /// Bare-name owner of congno. The debt version is congno_debt.
        /// </summary>
        public static PELBETOR.Entity.current.congno congno = new PELBETOR.Entity.current.congno();
        public static PELBETOR.Entity.current.configquyen configquyen = new PELBETOR.Entity.current.configquyen();
        public static PELBETOR.Entity.current.chuyenvien chuyenvien = new PELBETOR.Entity.current.chuyenvien();
        public static PELBETOR.Entity.current.chuyentiep chuyentiep = new PELBETOR.Entity.current.chuyentiep();
        public static PELBETOR.Entity.current.chuyenphong chuyenphong = new PELBETOR.Entity.current.chuyenphong();
        public static PELBETOR.Entity.current.chuyenkhoa chuyenkhoa = new PELBETOR.Entity.current.chuyenkhoa();
        /// <summary>
        /// Bare-name owner of chucnang. The hrm version is chucnang_hrm.
        /// </summary>
        public static PELBETOR.Entity.current.chucnang chucnang = new PELBETOR.Entity.current.chucnang();
        public static PELBETOR.Entity.current.chinhdoituong chinhdoituong = new PELBETOR.Entity.current.chinhdoituong();
        public static PELBETOR.Entity.current.chamsoc chamsoc = new PELBETOR.Entity.current.chamsoc();
        public static PELBETOR.Entity.current.cauhinhmay cauhinhmay = new PELBETOR.Entity.current.cauhinhmay();
        public static PELBETOR.Entity.current.cauhinhba cauhinhba = new PELBETOR.Entity.current.cauhinhba();
        public static PELBETOR.Entity.current.birads birads = new PELBETOR.Entity.current.birads();
        public static PELBETOR.Entity.current.barhm barhm = new PELBETOR.Entity.current.barhm();
        public static PELBETOR.Entity.current.bangoai bangoai = new PELBETOR.Entity.current.bangoai();
        public static PELBETOR.Entity.current.dmphong dmphong = new PELBETOR.Entity.current.dmphong();
        public static PELBETOR.Entity.current.dmnhomicd dmnhomicd = new PELBETOR.Entity.current.dmnhomicd();
        /// <summary>
        /// Bare-name owner of chidinhcls. The recycle version is chidinhcls_recycle.
        /// </summary>
        public static PELBETOR.Entity.current.chidinhcls chidinhcls = new PELBETOR.Entity.current.chidinhcls();
        public static PELBETOR.Entity.current.dmnghe dmnghe = new PELBETOR.Entity.current.dmnghe();
        /// <summary>
        /// quidoimau and nu_quidoimau, earlier in this group, are distinct types. The nu_ part
        /// belongs to the type name, so each field is reached only by its exact name.
        /// </summary>
        public static PELBETOR.Entity.current.quidoimau quidoimau = new PELBETOR.Entity.current.quidoimau();
        public static PELBETOR.Entity.current.dmkhoql dmkhoql = new PELBETOR.Entity.current.dmkhoql();
        /// <summary>
        /// Bare-name owner of dmbenhnhan. The selnerix version is dmbenhnhan_selnerix.
        /// </summary>
        public static PELBETOR.Entity.current.dmbenhnhan dmbenhnhan = new PELBETOR.Entity.current.dmbenhnhan();
        public static PELBETOR.Entity.current.mahoack917 mahoack917 = new PELBETOR.Entity.current.mahoack917();
        public static PELBETOR.Entity.current.hdthauct hdthauct = new PELBETOR.Entity.current.hdthauct();
        public static PELBETOR.Entity.current.pshspa pshspa = new PELBETOR.Entity.current.pshspa();
        public static PELBETOR.Entity.current.dmthuoc dmthuoc = new PELBETOR.Entity.current.dmthuoc();
        public static PELBETOR.Entity.current.hbtresosinh hbtresosinh = new PELBETOR.Entity.current.hbtresosinh();
        public static PELBETOR.Entity.current.hbhoisinh hbhoisinh = new PELBETOR.Entity.current.hbhoisinh();
        public static PELBETOR.Entity.current.dmtrinhdo dmtrinhdo = new PELBETOR.Entity.current.dmtrinhdo();
        public static PELBETOR.Entity.current.toabacsi toabacsi = new PELBETOR.Entity.current.toabacsi();
        public static PELBETOR.Entity.current.nhomthuocbs nhomthuocbs = new PELBETOR.Entity.current.nhomthuocbs();
        public static PELBETOR.Entity.current.dmphanung dmphanung = new PELBETOR.Entity.current.dmphanung();
        public static PELBETOR.Entity.current.bnnoitru bnnoitru = new PELBETOR.Entity.current.bnnoitru();
        public static PELBETOR.Entity.current.chitietxn chitietxn = new PELBETOR.Entity.current.chitietxn();
        public static PELBETOR.Entity.current.dmchitietmotabenhly dmchitietmotabenhly = new PELBETOR.Entity.current.dmchitietmotabenhly();
        /// <summary>
        /// Bare-name owner of chungtu. It is one of three objects sharing that short name, next to
        /// chungtu_debt and chungtu_recycle.
        /// </summary>
        public static PELBETOR.Entity.current.chungtu chungtu = new PELBETOR.Entity.current.chungtu();
        public static PELBETOR.Entity.current.bnsankhoa bnsankhoa = new PELBETOR.Entity.current.bnsankhoa();
        public static PELBETOR.Entity.current.dmloaitm dmloaitm = new PELBETOR.Entity.current.dmloaitm();
        public static PELBETOR.Entity.current.bntruyenmau bntruyenmau = new PELBETOR.Entity.current.bntruyenmau();
        public static PELBETOR.Entity.current.dmdonvi dmdonvi = new PELBETOR.Entity.current.dmdonvi();
        public static PELBETOR.Entity.current.cauhinhsa cauhinhsa = new PELBETOR.Entity.current.cauhinhsa();
        public static PELBETOR.Entity.current.dmhsba dmhsba = new PELBETOR.Entity.current.dmhsba();
        public static PELBETOR.Entity.current.pscongnotu pscongnotu = new PELBETOR.Entity.current.pscongnotu();
        public static PELBETOR.Entity.current.xtrareports xtrareports = new PELBETOR.Entity.current.xtrareports();
        public static PELBETOR.Entity.current.upstruc upstruc = new PELBETOR.Entity.current.upstruc();
        public static PELBETOR.Entity.current.tssankhoa tssankhoa = new PELBETOR.Entity.current.tssankhoa();
        public static PELBETOR.Entity.current.toaphacdo toaphacdo = new PELBETOR.Entity.current.toaphacdo();
        public static PELBETOR.Entity.current.truyendichct truyendichct = new PELBETOR.Entity.current.truyendichct();
        public static PELBETOR.Entity.current.tongketba tongketba = new PELBETOR.Entity.current.tongketba();
        public static PELBETOR.Entity.current.tongket15 tongket15 = new PELBETOR.Entity.current.tongket15();
        public static PELBETOR.Entity.current.tomtatba tomtatba = new PELBETOR.Entity.current.tomtatba();
        public static PELBETOR.Entity.current.tkdatatemp tkdatatemp = new PELBETOR.Entity.current.tkdatatemp();
        public static PELBETOR.Entity.current.tksanbdphauthuat tksanbdphauthuat = new PELBETOR.Entity.current.tksanbdphauthuat();
        public static PELBETOR.Entity.current.tksanbd tksanbd = new PELBETOR.Entity.current.tksanbd();
        public static PELBETOR.Entity.current.theodoitu theodoitu = new PELBETOR.Entity.current.theodoitu();
        public static PELBETOR.Entity.current.tamungt05 tamungt05 = new PELBETOR.Entity.current.tamungt05();
        public static PELBETOR.Entity.current.tam_thuoc tam_thuoc = new PELBETOR.Entity.current.tam_thuoc();
        public static PELBETOR.Entity.current.tam_cls tam_cls = new PELBETOR.Entity.current.tam_cls();
        public static PELBETOR.Entity.current.soluutrungoai soluutrungoai = new PELBETOR.Entity.current.soluutrungoai();
        public static PELBETOR.Entity.current.soluutru soluutru = new PELBETOR.Entity.current.soluutru();
        public static PELBETOR.Entity.current.socv socv = new PELBETOR.Entity.current.socv();
        public static PELBETOR.Entity.current.socs socs = new PELBETOR.Entity.current.socs();
        public static PELBETOR.Entity.current.socobas socobas = new PELBETOR.Entity.current.socobas();
        public static PELBETOR.Entity.current.pstothuphi pstothuphi = new PELBETOR.Entity.current.pstothuphi();
        public static PELBETOR.Entity.current.pstonkhoxq pstonkhoxq = new PELBETOR.Entity.current.pstonkhoxq();
        public static PELBETOR.Entity.current.psttthuoc psttthuoc = new PELBETOR.Entity.current.psttthuoc();
        public static PELBETOR.Entity.current.tainan tainan = new PELBETOR.Entity.current.tainan();
        public static PELBETOR.Entity.current.sobn sobn = new PELBETOR.Entity.current.sobn();
        public static PELBETOR.Entity.current.sobangoai sobangoai = new PELBETOR.Entity.current.sobangoai();
        public static PELBETOR.Entity.current.ratruc ratruc = new PELBETOR.Entity.current.ratruc();
        public static PELBETOR.Entity.current.script_history script_history = new PELBETOR.Entity.current.script_history();
        public static PELBETOR.Entity.current.qlversion qlversion = new PELBETOR.Entity.current.qlversion();
        public static PELBETOR.Entity.current.psxml psxml = new PELBETOR.Entity.current.psxml();
        public static PELBETOR.Entity.current.sanpttt sanpttt = new PELBETOR.Entity.current.sanpttt();
        public static PELBETOR.Entity.current.soba soba = new PELBETOR.Entity.current.soba();
        public static PELBETOR.Entity.current.pstiepnhan pstiepnhan = new PELBETOR.Entity.current.pstiepnhan();
        public static PELBETOR.Entity.current.pstebaotucung pstebaotucung = new PELBETOR.Entity.current.pstebaotucung();
        public static PELBETOR.Entity.current.pssinhthiet pssinhthiet = new PELBETOR.Entity.current.pssinhthiet();
        public static PELBETOR.Entity.current.pssdmay pssdmay = new PELBETOR.Entity.current.pssdmay();
        public static PELBETOR.Entity.current.psquyennhom psquyennhom = new PELBETOR.Entity.current.psquyennhom();
        public static PELBETOR.Entity.current.psmotaxn psmotaxn = new PELBETOR.Entity.current.psmotaxn();
        public static PELBETOR.Entity.current.psmotabenhly psmotabenhly = new PELBETOR.Entity.current.psmotabenhly();
        public static PELBETOR.Entity.current.pssttcls pssttcls = new PELBETOR.Entity.current.pssttcls();
        public static PELBETOR.Entity.current.psmauxn psmauxn = new PELBETOR.Entity.current.psmauxn();
        public static PELBETOR.Entity.current.pskhochan pskhochan = new PELBETOR.Entity.current.pskhochan();
        public static PELBETOR.Entity.current.psthuocthau psthuocthau = new PELBETOR.Entity.current.psthuocthau();
        public static PELBETOR.Entity.current.psspkemtheo psspkemtheo = new PELBETOR.Entity.current.psspkemtheo();
        public static PELBETOR.Entity.current.pssangloc pssangloc = new PELBETOR.Entity.current.pssangloc();
        public static PELBETOR.Entity.current.psquyenmenu psquyenmenu = new PELBETOR.Entity.current.psquyenmenu();
        public static PELBETOR.Entity.current.psnhatky_module psnhatky_module = new PELBETOR.Entity.current.psnhatky_module();
        public static PELBETOR.Entity.current.psphong psphong = new PELBETOR.Entity.current.psphong();
        public static PELBETOR.Entity.current.psndnhom psndnhom = new PELBETOR.Entity.current.psndnhom();
        public static PELBETOR.Entity.current.pskhodb pskhodb = new PELBETOR.Entity.current.pskhodb();
        public static PELBETOR.Entity.current.pskhamkskhd pskhamkskhd = new PELBETOR.Entity.current.pskhamkskhd();
        public static PELBETOR.Entity.current.psbnbienchung psbnbienchung = new PELBETOR.Entity.current.psbnbienchung();
        public static PELBETOR.Entity.current.plbenhkhoa plbenhkhoa = new PELBETOR.Entity.current.plbenhkhoa();
        public static PELBETOR.Entity.current.phieutainan phieutainan = new PELBETOR.Entity.current.phieutainan();
        /// <summary>
        /// nu_mau and nu_quidoimau both begin with nu_, but that prefix is part of each type name
        /// here, not a namespace suffix like _debt or _recycle.
        /// </summary>
        public static PELBETOR.Entity.current.nu_mau nu_mau = new PELBETOR.Entity.current.nu_mau();
        public static PELBETOR.Entity.current.nhatkytk nhatkytk = new PELBETOR.Entity.current.nhatkytk();
        public static PELBETOR.Entity.current.psdom psdom = new PELBETOR.Entity.current.psdom();
        public static PELBETOR.Entity.current.psgiavon psgiavon = new PELBETOR.Entity.current.psgiavon();
        public static PELBETOR.Entity.current.pscobas pscobas = new PELBETOR.Entity.current.pscobas();
        public static PELBETOR.Entity.current.psbntaibien psbntaibien = new PELBETOR.Entity.current.psbntaibien();
        public static PELBETOR.Entity.current.ordinal ordinal = new PELBETOR.Entity.current.ordinal();
        /// <summary>
        /// Bare-name owner of phauthuat. The hrm version is phauthuat_hrm.
        /// </summary>
        public static PELBETOR.Entity.current.phauthuat phauthuat = new PELBETOR.Entity.current.phauthuat();
        public static PELBETOR.Entity.current.pshdxncls pshdxncls = new PELBETOR.Entity.current.pshdxncls();
        public static PELBETOR.Entity.current.psbngiaiphau psbngiaiphau = new PELBETOR.Entity.current.psbngiaiphau();
        public static PELBETOR.Entity.current.psguigiamdinh psguigiamdinh = new PELBETOR.Entity.current.psguigiamdinh();
        /// <summary>
        /// Bare-name owner of pshdxn, alongside pshdxn_debt and pshdxn_recycle. Three separate
        /// objects, created in declaration order with the debt one first.
        /// </summary>
        public static PELBETOR.Entity.current.pshdxn pshdxn = new PELBETOR.Entity.current.pshdxn();
        public static PELBETOR.Entity.current.psdieuchuyen psdieuchuyen = new PELBETOR.Entity.current.psdieuchuyen();
        public static PELBETOR.Entity.current.psdmtk psdmtk = new PELBETOR.Entity.current.psdmtk();
        public static PELBETOR.Entity.current.psbsdieuchuyen psbsdieuchuyen = new PELBETOR.Entity.current.psbsdieuchuyen();
        public static PELBETOR.Entity.current.nkguigiamdinh nkguigiamdinh = new PELBETOR.Entity.current.nkguigiamdinh();
        public static PELBETOR.Entity.current.nhomdt nhomdt = new PELBETOR.Entity.current.nhomdt();
        public static PELBETOR.Entity.current.nghiom nghiom = new PELBETOR.Entity.current.nghiom();
        public static PELBETOR.Entity.current.monitor monitor = new PELBETOR.Entity.current.monitor();
        public static PELBETOR.Entity.current.kbsan kbsan = new PELBETOR.Entity.current.kbsan();
        public static PELBETOR.Entity.current.mknhanvien mknhanvien = new PELBETOR.Entity.current.mknhanvien();
        public static PELBETOR.Entity.current.mauxn mauxn = new PELBETOR.Entity.current.mauxn();
        public static PELBETOR.Entity.current.kbthankinh kbthankinh = new PELBETOR.Entity.current.kbthankinh();
        public static PELBETOR.Entity.current.kbrhm kbrhm = new PELBETOR.Entity.current.kbrhm();
        public static PELBETOR.Entity.current.lichtruc lichtruc = new PELBETOR.Entity.current.lichtruc();
        public static PELBETOR.Entity.current.lichhenkhamcb lichhenkhamcb = new PELBETOR.Entity.current.lichhenkhamcb();
        public static PELBETOR.Entity.current.kbtresosinh kbtresosinh = new PELBETOR.Entity.current.kbtresosinh();
        public static PELBETOR.Entity.current.kehoach kehoach = new PELBETOR.Entity.current.kehoach();
        public static PELBETOR.Entity.current.kbtqmat kbtqmat = new PELBETOR.Entity.current.kbtqmat();
        public static PELBETOR.Entity.current.kbtongquat kbtongquat = new PELBETOR.Entity.current.kbtongquat();
        public static PELBETOR.Entity.current.hinhanhtemp hinhanhtemp = new PELBETOR.Entity.current.hinhanhtemp();
        public static PELBETOR.Entity.current.hdthau hdthau = new PELBETOR.Entity.current.hdthau();
        public static PELBETOR.Entity.current.hoichan hoichan = new PELBETOR.Entity.current.hoichan();
        public static PELBETOR.Entity.current.idixyvvfo idixyvvfo = new PELBETOR.Entity.current.idixyvvfo();
        public static PELBETOR.Entity.current.kbmatlvn kbmatlvn = new PELBETOR.Entity.current.kbmatlvn();
        public static PELBETOR.Entity.current.kbmat kbmat = new PELBETOR.Entity.current.kbmat();
        public static PELBETOR.Entity.current.icdchuyenkhoa icdchuyenkhoa = new PELBETOR.Entity.current.icdchuyenkhoa();
        public static PELBETOR.Entity.current.hoanthang06 hoanthang06 = new PELBETOR.Entity.current.hoanthang06();
        public static PELBETOR.Entity.current.kbdieuduong kbdieuduong = new PELBETOR.Entity.current.kbdieuduong();
        public static PELBETOR.Entity.current.kbhuyethoc kbhuyethoc = new PELBETOR.Entity.current.kbhuyethoc();
        public static PELBETOR.Entity.current.hbdichte hbdichte = new PELBETOR.Entity.current.hbdichte();
        public static PELBETOR.Entity.current.hbqtkythai hbqtkythai = new PELBETOR.Entity.current.hbqtkythai();
        public static PELBETOR.Entity.current.hbphukhoa hbphukhoa = new PELBETOR.Entity.current.hbphukhoa();
        public static PELBETOR.Entity.current.hbsankhoa hbsankhoa = new PELBETOR.Entity.current.hbsankhoa();
        public static PELBETOR.Entity.current.gdxetnghiem gdxetnghiem = new PELBETOR.Entity.current.gdxetnghiem();
        public static PELBETOR.Entity.current.gdtiemchung gdtiemchung = new PELBETOR.Entity.current.gdtiemchung();
        public static PELBETOR.Entity.current.gdthoiquen gdthoiquen = new PELBETOR.Entity.current.gdthoiquen();
        public static PELBETOR.Entity.current.gdpsxetnghiem gdpsxetnghiem = new PELBETOR.Entity.current.gdpsxetnghiem();
        public static PELBETOR.Entity.current.gdpsvande gdpsvande = new PELBETOR.Entity.current.gdpsvande();
        public static PELBETOR.Entity.current.gdpstiemchung gdpstiemchung = new PELBETOR.Entity.current.gdpstiemchung();
        public static PELBETOR.Entity.current.gdpsthoiquen gdpsthoiquen = new PELBETOR.Entity.current.gdpsthoiquen();
        public static PELBETOR.Entity.current.gdpssuckhoe gdpssuckhoe = new PELBETOR.Entity.current.gdpssuckhoe();
        public static PELBETOR.Entity.current.gdpsnguoithan gdpsnguoithan = new PELBETOR.Entity.current.gdpsnguoithan();
        public static PELBETOR.Entity.current.gdpsdksong gdpsdksong = new PELBETOR.Entity.current.gdpsdksong();
        public static PELBETOR.Entity.current.gdpscodia gdpscodia = new PELBETOR.Entity.current.gdpscodia();
        public static PELBETOR.Entity.current.gdpschuyenbiet gdpschuyenbiet = new PELBETOR.Entity.current.gdpschuyenbiet();
        public static PELBETOR.Entity.current.dmxa dmxa = new PELBETOR.Entity.current.dmxa();
        public static PELBETOR.Entity.current.dmtuyenbv dmtuyenbv = new PELBETOR.Entity.current.dmtuyenbv();
        public static PELBETOR.Entity.current.dmtuoi dmtuoi = new PELBETOR.Entity.current.dmtuoi();
        public static PELBETOR.Entity.current.dshoichan dshoichan = new PELBETOR.Entity.current.dshoichan();
        public static PELBETOR.Entity.current.dmtoathuoc dmtoathuoc = new PELBETOR.Entity.current.dmtoathuoc();
        public static PELBETOR.Entity.current.dmtrangthai dmtrangthai = new PELBETOR.Entity.current.dmtrangthai();
        public static PELBETOR.Entity.current.dmttdt dmttdt = new PELBETOR.Entity.current.dmttdt();
        public static PELBETOR.Entity.current.dmtttv dmtttv = new PELBETOR.Entity.current.dmtttv();
        public static PELBETOR.Entity.current.docso docso = new PELBETOR.Entity.current.docso();
        public static PELBETOR.Entity.current.dutruct dutruct = new PELBETOR.Entity.current.dutruct();
        public static PELBETOR.Entity.current.gdpscanthiep gdpscanthiep = new PELBETOR.Entity.current.gdpscanthiep();
        public static PELBETOR.Entity.current.gdpsbophan gdpsbophan = new PELBETOR.Entity.current.gdpsbophan();
        public static PELBETOR.Entity.current.gdpsbenhly gdpsbenhly = new PELBETOR.Entity.current.gdpsbenhly();
        public static PELBETOR.Entity.current.gddksong gddksong = new PELBETOR.Entity.current.gddksong();
        public static PELBETOR.Entity.current.gdbophan gdbophan = new PELBETOR.Entity.current.gdbophan();
        public static PELBETOR.Entity.current.gdbenhly gdbenhly = new PELBETOR.Entity.current.gdbenhly();
        public static PELBETOR.Entity.current.equidoi_cnk equidoi_cnk = new PELBETOR.Entity.current.equidoi_cnk();
        public static PELBETOR.Entity.current.ekippt ekippt = new PELBETOR.Entity.current.ekippt();
        public static PELBETOR.Entity.current.dsphauthuat dsphauthuat = new PELBETOR.Entity.current.dsphauthuat();
        public static PELBETOR.Entity.current.dutru dutru = new PELBETOR.Entity.current.dutru();
        public static PELBETOR.Entity.current.dmtuongtrinhpt dmtuongtrinhpt = new PELBETOR.Entity.current.dmtuongtrinhpt();
        public static PELBETOR.Entity.current.dmthebhyt dmthebhyt = new PELBETOR.Entity.current.dmthebhyt();
        public static PELBETOR.Entity.current.dmtgtv dmtgtv = new PELBETOR.Entity.current.dmtgtv();
        public static PELBETOR.Entity.current.dmtaibien dmtaibien = new PELBETOR.Entity.current.dmtaibien();
        public static PELBETOR.Entity.current.dmsinhhoat dmsinhhoat = new PELBETOR.Entity.current.dmsinhhoat();
        public static PELBETOR.Entity.current.dmquyenreports dmquyenreports = new PELBETOR.Entity.current.dmquyenreports();
        public static PELBETOR.Entity.current.dmquyenbl dmquyenbl = new PELBETOR.Entity.current.dmquyenbl();
        public static PELBETOR.Entity.current.dmpphoisinh dmpphoisinh = new PELBETOR.Entity.current.dmpphoisinh();
        public static PELBETOR.Entity.current.dmppde dmppde = new PELBETOR.Entity.current.dmppde();
        public static PELBETOR.Entity.current.dmtgsinhhoat dmtgsinhhoat = new PELBETOR.Entity.current.dmtgsinhhoat();
        public static PELBETOR.Entity.current.dmppdt dmppdt = new PELBETOR.Entity.current.dmppdt();
        public static PELBETOR.Entity.current.dmtinh dmtinh = new PELBETOR.Entity.current.dmtinh();
        public static PELBETOR.Entity.current.dmpthanhtoanrvien dmpthanhtoanrvien = new PELBETOR.Entity.current.dmpthanhtoanrvien();
        public static PELBETOR.Entity.current.dmtacvu dmtacvu = new PELBETOR.Entity.current.dmtacvu();
        public static PELBETOR.Entity.current.dmphonghd dmphonghd = new PELBETOR.Entity.current.dmphonghd();
        public static PELBETOR.Entity.current.dmtienthai dmtienthai = new PELBETOR.Entity.current.dmtienthai();
        public static PELBETOR.Entity.current.dmtiemchung dmtiemchung = new PELBETOR.Entity.current.dmtiemchung();
        public static PELBETOR.Entity.current.dmthutu dmthutu = new PELBETOR.Entity.current.dmthutu();
        public static PELBETOR.Entity.current.dmthuocbc dmthuocbc = new PELBETOR.Entity.current.dmthuocbc();
        public static PELBETOR.Entity.current.dmreport dmreport = new PELBETOR.Entity.current.dmreport();
        public static PELBETOR.Entity.current.dmquyenno dmquyenno = new PELBETOR.Entity.current.dmquyenno();
        public static PELBETOR.Entity.current.dmphieuthu dmphieuthu = new PELBETOR.Entity.current.dmphieuthu();
        public static PELBETOR.Entity.current.dmnuoiduong dmnuoiduong = new PELBETOR.Entity.current.dmnuoiduong();
        public static PELBETOR.Entity.current.dmnhomnd dmnhomnd = new PELBETOR.Entity.current.dmnhomnd();
        public static PELBETOR.Entity.current.dmnhommau dmnhommau = new PELBETOR.Entity.current.dmnhommau();
        public static PELBETOR.Entity.current.dmnguonkp dmnguonkp = new PELBETOR.Entity.current.dmnguonkp();
        public static PELBETOR.Entity.current.dmmaytinh dmmaytinh = new PELBETOR.Entity.current.dmmaytinh();
        public static PELBETOR.Entity.current.dmoivo dmoivo = new PELBETOR.Entity.current.dmoivo();
        public static PELBETOR.Entity.current.dmphanicd dmphanicd = new PELBETOR.Entity.current.dmphanicd();
        /// <summary>
        /// dmnutrition and dm_nutrition, further down this group, are two distinct types whose
        /// names differ only by an underscore. Both are declared, each holds its own object, and
        /// callers must use the exact spelling of the one they mean.
        /// </summary>
        public static PELBETOR.Entity.current.dmnutrition dmnutrition = new PELBETOR.Entity.current.dmnutrition();
        public static PELBETOR.Entity.current.dmngodoc dmngodoc = new PELBETOR.Entity.current.dmngodoc();
        public static PELBETOR.Entity.current.dmmotabenhly dmmotabenhly = new PELBETOR.Entity.current.dmmotabenhly();
        public static PELBETOR.Entity.current.dmnntn dmnntn = new PELBETOR.Entity.current.dmnntn();
        public static PELBETOR.Entity.current.dmphankhu dmphankhu = new PELBETOR.Entity.current.dmphankhu();
        public static PELBETOR.Entity.current.dmmau15 dmmau15 = new PELBETOR.Entity.current.dmmau15();
        public static PELBETOR.Entity.current.dmnhomthuchien_ha dmnhomthuchien_ha = new PELBETOR.Entity.current.dmnhomthuchien_ha();
        public static PELBETOR.Entity.current.dmnhomsp dmnhomsp = new PELBETOR.Entity.current.dmnhomsp();
        public static PELBETOR.Entity.current.dmmauda dmmauda = new PELBETOR.Entity.current.dmmauda();
        public static PELBETOR.Entity.current.dmmenu dmmenu = new PELBETOR.Entity.current.dmmenu();
        public static PELBETOR.Entity.current.dmmamay dmmamay = new PELBETOR.Entity.current.dmmamay();
        public static PELBETOR.Entity.current.dmmagiuong dmmagiuong = new PELBETOR.Entity.current.dmmagiuong();
        public static PELBETOR.Entity.current.dmloaidt dmloaidt = new PELBETOR.Entity.current.dmloaidt();
        public static PELBETOR.Entity.current.dmloaicvpt dmloaicvpt = new PELBETOR.Entity.current.dmloaicvpt();
        public static PELBETOR.Entity.current.dmgiaiphau dmgiaiphau = new PELBETOR.Entity.current.dmgiaiphau();
        public static PELBETOR.Entity.current.dmfinger dmfinger = new PELBETOR.Entity.current.dmfinger();
        public static PELBETOR.Entity.current.dmdolot dmdolot = new PELBETOR.Entity.current.dmdolot();
        public static PELBETOR.Entity.current.dmhspa dmhspa = new PELBETOR.Entity.current.dmhspa();
        public static PELBETOR.Entity.current.dmgoithau dmgoithau = new PELBETOR.Entity.current.dmgoithau();
        public static PELBETOR.Entity.current.dmkhocp dmkhocp = new PELBETOR.Entity.current.dmkhocp();
        public static PELBETOR.Entity.current.dmduongdung dmduongdung = new PELBETOR.Entity.current.dmduongdung();
        public static PELBETOR.Entity.current.dmloaibv dmloaibv = new PELBETOR.Entity.current.dmloaibv();
        public static PELBETOR.Entity.current.dmloaidv dmloaidv = new PELBETOR.Entity.current.dmloaidv();
        public static PELBETOR.Entity.current.dmkhocls dmkhocls = new PELBETOR.Entity.current.dmkhocls();
        public static PELBETOR.Entity.current.dmdonvicha dmdonvicha = new PELBETOR.Entity.current.dmdonvicha();
        public static PELBETOR.Entity.current.dmhuyen dmhuyen = new PELBETOR.Entity.current.dmhuyen();
        public static PELBETOR.Entity.current.dmloaikhoql dmloaikhoql = new PELBETOR.Entity.current.dmloaikhoql();
        public static PELBETOR.Entity.current.dmdvt dmdvt = new PELBETOR.Entity.current.dmdvt();
        public static PELBETOR.Entity.current.dmloaiql dmloaiql = new PELBETOR.Entity.current.dmloaiql();
        public static PELBETOR.Entity.current.dmloaicb dmloaicb = new PELBETOR.Entity.current.dmloaicb();
        public static PELBETOR.Entity.current.dmlydocv dmlydocv = new PELBETOR.Entity.current.dmlydocv();
        public static PELBETOR.Entity.current.dmgiavon dmgiavon = new PELBETOR.Entity.current.dmgiavon();
        public static PELBETOR.Entity.current.dmghichu dmghichu = new PELBETOR.Entity.current.dmghichu();
        public static PELBETOR.Entity.current.dmloaixn dmloaixn = new PELBETOR.Entity.current.dmloaixn();
        public static PELBETOR.Entity.current.dmgiuongbenh dmgiuongbenh = new PELBETOR.Entity.current.dmgiuongbenh();
        public static PELBETOR.Entity.current.dmloaipt dmloaipt = new PELBETOR.Entity.current.dmloaipt();
        /// <summary>
        /// Bare-name owner of dmketqua. The glines version is dmketqua_glines.
        /// </summary>
        public static PELBETOR.Entity.current.dmketqua dmketqua = new PELBETOR.Entity.current.dmketqua();
        public static PELBETOR.Entity.current.dmdiaphuongcv546_2015 dmdiaphuongcv546_2015 = new PELBETOR.Entity.current.dmdiaphuongcv546_2015();
        public static PELBETOR.Entity.current.dmdiadiem dmdiadiem = new PELBETOR.Entity.current.dmdiadiem();
        public static PELBETOR.Entity.current.dmdbtn dmdbtn = new PELBETOR.Entity.current.dmdbtn();
        public static PELBETOR.Entity.current.dmchucai dmchucai = new PELBETOR.Entity.current.dmchucai();
        public static PELBETOR.Entity.current.dmchamsoc dmchamsoc = new PELBETOR.Entity.current.dmchamsoc();
        public static PELBETOR.Entity.current.dmchandoangiaiphau dmchandoangiaiphau = new PELBETOR.Entity.current.dmchandoangiaiphau();
        public static PELBETOR.Entity.current.dmdapung dmdapung = new PELBETOR.Entity.current.dmdapung();
        public static PELBETOR.Entity.current.dmchuongmau15 dmchuongmau15 = new PELBETOR.Entity.current.dmchuongmau15();
        public static PELBETOR.Entity.current.dmchedoan dmchedoan = new PELBETOR.Entity.current.dmchedoan();
        public static PELBETOR.Entity.current.dmcongviecphauthuat dmcongviecphauthuat = new PELBETOR.Entity.current.dmcongviecphauthuat();
        public static PELBETOR.Entity.current.dmchuyenkhoa dmchuyenkhoa = new PELBETOR.Entity.current.dmchuyenkhoa();
        /// <summary>
        /// Bare-name owner of dmdanhgia. The glines version is dmdanhgia_glines.
        /// </summary>
        public static PELBETOR.Entity.current.dmdanhgia dmdanhgia = new PELBETOR.Entity.current.dmdanhgia();
        public static PELBETOR.Entity.current.dmbyt_vithuocyhct dmbyt_vithuocyhct = new PELBETOR.Entity.current.dmbyt_vithuocyhct();
        public static PELBETOR.Entity.current.dmbyt_tt04_2017 dmbyt_tt04_2017 = new PELBETOR.Entity.current.dmbyt_tt04_2017();
        public static PELBETOR.Entity.current.dmbyt_thuoctanduoc dmbyt_thuoctanduoc = new PELBETOR.Entity.current.dmbyt_thuoctanduoc();
        public static PELBETOR.Entity.current.dmbyt_cskcb5084 dmbyt_cskcb5084 = new PELBETOR.Entity.current.dmbyt_cskcb5084();
        public static PELBETOR.Entity.current.dmbyt_clstt37 dmbyt_clstt37 = new PELBETOR.Entity.current.dmbyt_clstt37();
        public static PELBETOR.Entity.current.dmbyt_clstd37 dmbyt_clstd37 = new PELBETOR.Entity.current.dmbyt_clstd37();
        public static PELBETOR.Entity.current.dmbyt_chephamyhct dmbyt_chephamyhct = new PELBETOR.Entity.current.dmbyt_chephamyhct();
        public static PELBETOR.Entity.current.dmbvcunghuyen dmbvcunghuyen = new PELBETOR.Entity.current.dmbvcunghuyen();
        public static PELBETOR.Entity.current.dmbophan dmbophan = new PELBETOR.Entity.current.dmbophan();
        public static PELBETOR.Entity.current.dmbenhly dmbenhly = new PELBETOR.Entity.current.dmbenhly();
        public static PELBETOR.Entity.current.dmbatthuong dmbatthuong = new PELBETOR.Entity.current.dmbatthuong();
        public static PELBETOR.Entity.current.configbc configbc = new PELBETOR.Entity.current.configbc();
        /// <summary>
        /// Distinct from dmnutrition earlier in this group. Changing fields on one object has no
        /// effect on the other.
        /// </summary>
        public static PELBETOR.Entity.current.dm_nutrition dm_nutrition = new PELBETOR.Entity.current.dm_nutrition();
        public static PELBETOR.Entity.current.dmautotext dmautotext = new PELBETOR.Entity.current.dmautotext();
        public static PELBETOR.Entity.current.dinhsuat dinhsuat = new PELBETOR.Entity.current.dinhsuat();
        public static PELBETOR.Entity.current.dmbienchung dmbienchung = new PELBETOR.Entity.current.dmbienchung();
        public static PELBETOR.Entity.current.cnsong cnsong = new PELBETOR.Entity.current.cnsong();
        public static PELBETOR.Entity.current.dmbyt_benhyhct dmbyt_benhyhct = new PELBETOR.Entity.current.dmbyt_benhyhct();
        public static PELBETOR.Entity.current.clsbacsi clsbacsi = new PELBETOR.Entity.current.clsbacsi();
        public static PELBETOR.Entity.current.dmbenhlay dmbenhlay = new PELBETOR.Entity.current.dmbenhlay();
        public static PELBETOR.Entity.current.datanxt datanxt = new PELBETOR.Entity.current.datanxt();
        public static PELBETOR.Entity.current.deandichvu deandichvu = new PELBETOR.Entity.current.deandichvu();
        public static PELBETOR.Entity.current.congnotu congnotu = new PELBETOR.Entity.current.congnotu();
        public static PELBETOR.Entity.current.ctthuocbs ctthuocbs = new PELBETOR.Entity.current.ctthuocbs();
        public static PELBETOR.Entity.current.ctthuoc ctthuoc = new PELBETOR.Entity.current.ctthuoc();
        public static PELBETOR.Entity.current.coderun coderun = new PELBETOR.Entity.current.coderun();
        public static PELBETOR.Entity.current.cauhinhcls cauhinhcls = new PELBETOR.Entity.current.cauhinhcls();
        public static PELBETOR.Entity.current.cauhinhloaixn cauhinhloaixn = new PELBETOR.Entity.current.cauhinhloaixn();
        public static PELBETOR.Entity.current.chidinhnutrition chidinhnutrition = new PELBETOR.Entity.current.chidinhnutrition();
        public static PELBETOR.Entity.current.cauhinhvisinh cauhinhvisinh = new PELBETOR.Entity.current.cauhinhvisinh();
        public static PELBETOR.Entity.current.cauhinhsatim cauhinhsatim = new PELBETOR.Entity.current.cauhinhsatim();
        public static PELBETOR.Entity.current.cauhinhvattu cauhinhvattu = new PELBETOR.Entity.current.cauhinhvattu();
        public static PELBETOR.Entity.current.chenhlechgiathuoc chenhlechgiathuoc = new PELBETOR.Entity.current.chenhlechgiathuoc();
        public static PELBETOR.Entity.current.cauhinhxn cauhinhxn = new PELBETOR.Entity.current.cauhinhxn();
        public static PELBETOR.Entity.current.cauhinhnhomthuchien_ha cauhinhnhomthuchien_ha = new PELBETOR.Entity.current.cauhinhnhomthuchien_ha();
        public static PELBETOR.Entity.current.cauhinhlydothu cauhinhlydothu = new PELBETOR.Entity.current.cauhinhlydothu();
        /// <summary>
        /// Bare-name owner of capsoct. The equip version is capsoct_equip.
        /// </summary>
        public static PELBETOR.Entity.current.capsoct capsoct = new PELBETOR.Entity.current.capsoct();
        public static PELBETOR.Entity.current.batmh batmh = new PELBETOR.Entity.current.batmh();
        public static PELBETOR.Entity.current.bcmau20 bcmau20 = new PELBETOR.Entity.current.bcmau20();
        public static PELBETOR.Entity.current.cauhinh_thuoc_icd cauhinh_thuoc_icd = new PELBETOR.Entity.current.cauhinh_thuoc_icd();
        public static PELBETOR.Entity.current.cauhinh_cls_icd cauhinh_cls_icd = new PELBETOR.Entity.current.cauhinh_cls_icd();
        public static PELBETOR.Entity.current.bocls bocls = new PELBETOR.Entity.current.bocls();
        public static PELBETOR.Entity.current.benhnhanno benhnhanno = new PELBETOR.Entity.current.benhnhanno();
        public static PELBETOR.Entity.current.bcmau21 bcmau21 = new PELBETOR.Entity.current.bcmau21();
        public static PELBETOR.Entity.current.bamat bamat = new PELBETOR.Entity.current.bamat();
        public static PELBETOR.Entity.current.dmbenhvien dmbenhvien = new PELBETOR.Entity.current.dmbenhvien();
        public static PELBETOR.Entity.current.dmchucvu dmchucvu = new PELBETOR.Entity.current.dmchucvu();
        public static PELBETOR.Entity.current.psdangky psdangky = new PELBETOR.Entity.current.psdangky();
        public static PELBETOR.Entity.current.dmdoituong dmdoituong = new PELBETOR.Entity.current.dmdoituong();
        public static PELBETOR.Entity.current.dmdantoc dmdantoc = new PELBETOR.Entity.current.dmdantoc();
        /// <summary>
        /// Bare-name owner of dmquocgia. The equip version is dmquocgia_equip.
        /// </summary>
        public static PELBETOR.Entity.current.dmquocgia dmquocgia = new PELBETOR.Entity.current.dmquocgia();
        public static PELBETOR.Entity.current.dmloaicls dmloaicls = new PELBETOR.Entity.current.dmloaicls();
        /// <summary>
        /// Bare-name owner of dmnhanvien. The glines version is dmnhanvien_glines, and dsnhanvien
        /// is a separate glines type.
        /// </summary>
        public static PELBETOR.Entity.current.dmnhanvien dmnhanvien = new PELBETOR.Entity.current.dmnhanvien();
        public static PELBETOR.Entity.current.dmtongiao dmtongiao = new PELBETOR.Entity.current.dmtongiao();
        public static PELBETOR.Entity.current.dmicd dmicd = new PELBETOR.Entity.current.dmicd();
        public static PELBETOR.Entity.current.dmnoicapthe dmnoicapthe = new PELBETOR.Entity.current.dmnoicapthe();
        public static PELBETOR.Entity.current.dmcls dmcls = new PELBETOR.Entity.current.dmcls();
        public static PELBETOR.Entity.current.ttcon ttcon = new PELBETOR.Entity.current.ttcon();
        public static PELBETOR.Entity.current.bctonghopdv bctonghopdv = new PELBETOR.Entity.current.bctonghopdv();
        /// <summary>
        /// Last initializer to run during type initialization. A constructor of any earlier field
        /// that read currentObj.dmloainguonkhac would see null, because this field is assigned only
        /// after all the fields above it. A field that other constructors depend on must therefore
        /// be declared above them.
        /// </summary>
        public static PELBETOR.Entity.current.dmloainguonkhac dmloainguonkhac = new PELBETOR.Entity.current.dmloainguonkhac();
    }
}
