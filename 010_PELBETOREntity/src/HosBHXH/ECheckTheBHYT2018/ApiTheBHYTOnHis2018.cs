/*
 * Compares an insurance card's locally held details against a lookup result and reports every
 * mismatch. Callers fill the public card fields first, then call SetKQNhanLichSuKCB2018. The
 * comparison runs only inside that call, so later edits to the fields do not change KqCheck or
 * Loi. KqCheck, KqCheckOnWeb and Loi only read the private state that the setter writes.
 */
using PELBETOR.Common;
namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class ApiTheBHYTOnHis2018
    {
        /// <summary>
        /// maThe, cqBHXH, maKV, ngayDu5Nam and cnmiengiam are stored but never compared by
        /// SetKQNhanLichSuKCB2018.
        /// </summary>
        public string maThe { get; set; } 
        public string hoTen { get; set; }
        public string ngaySinh { get; set; }
        public string gioiTinh { get; set; }
        public string diaChi { get; set; }
        public string maDKBD { get; set; }
        public string cqBHXH { get; set; }
        public string gtTheTu { get; set; }
        public string gtTheDen { get; set; } 
        public string maKV { get; set; } 
        public string ngayDu5Nam { get; set; }
        public bool? cnmiengiam { get; set; } 


        KQNhanLichSuKCB2018 fKQNhanLichSuKCB2018 { get; set; }
        public KQNhanLichSuKCB2018 KQNhanLichSuKCB2018
        {
            get
            {
                return fKQNhanLichSuKCB2018;
            }
        }
        public void SetKQNhanLichSuKCB2018(KQNhanLichSuKCB2018 kqNhanLichSuKCB2018)
        {
            this.fKQNhanLichSuKCB2018 = kqNhanLichSuKCB2018;
            // Both messages start as "KHÔNG XÁC ĐỊNH" and keep that text when the result is null.
            // In that case fLoi is not assigned and keeps its earlier value.
            this.fKqCheck = "KHÔNG XÁC ĐỊNH";
            this.fKqCheckOnWeb = "KHÔNG XÁC ĐỊNH";
            if (this.fKQNhanLichSuKCB2018.IsNotNull())
            {
                this.fKqCheckOnWeb = fKQNhanLichSuKCB2018.MessageOnWeb.message_custome.toVString();

                this.fLoi = false;
                // Cleared here so each mismatch below can append one line. If nothing differs,
                // KqCheck ends empty and Loi stays false.
                fKqCheck = "";

                // Only "000" counts as success. Any other code appends its description from
                // maKetQua_dg followed by the raw code, so "001" gives that description then
                // "[001];" and a newline.
                if (this.fKQNhanLichSuKCB2018.maKetQua.forceEqual("000").IsFasle())
                {
                    this.fLoi = true;
                    fKqCheck += fKQNhanLichSuKCB2018.maKetQua_dg + "[{0}];\n".toVFormat(  fKQNhanLichSuKCB2018.maKetQua);
                }
                // Each field check appends "Sai <field>([local]=>[returned]);" with the local
                // value first. Several mismatches stack as separate lines in one message.
                if (this.fKQNhanLichSuKCB2018.hoTen .forceEqual(this.hoTen).IsFasle())
                {
                    this.fLoi = true; 
                    fKqCheck += "Sai Họ tên([{0}]=>[{1}]);\n".toVFormat(this.hoTen, fKQNhanLichSuKCB2018.hoTen);
                }
                if (this.fKQNhanLichSuKCB2018.ngaySinh.forceEqual(this.ngaySinh).IsFasle())
                {
                    this.fLoi = true;
                    fKqCheck += "Sai Ngày sinh([{0}]=>[{1}]);\n".toVFormat(this.ngaySinh, fKQNhanLichSuKCB2018. ngaySinh);
                }
                if (this.fKQNhanLichSuKCB2018.gioiTinh.forceEqual(this.gioiTinh).IsFasle())
                {
                    this.fLoi = true;
                    fKqCheck += "Sai Giới tính([{0}]=>[{1}]);\n".toVFormat(this.gioiTinh, fKQNhanLichSuKCB2018. gioiTinh);
                }
                if (this.fKQNhanLichSuKCB2018.maDKBD.forceEqual(this.maDKBD).IsFasle())
                {
                    this.fLoi = true;
                    fKqCheck += "Sai Nơi ĐKKCB ban đầu([{0}]=>[{1}]);\n".toVFormat(this.maDKBD, fKQNhanLichSuKCB2018. maDKBD);
                }
                if (this.fKQNhanLichSuKCB2018.gtTheTu.forceEqual(this.gtTheTu).IsFasle())
                {
                    this.fLoi = true;
                    fKqCheck += "Sai Hạn thẻ từ ngày([{0}]=>[{1}]);\n".toVFormat(this.gtTheTu, fKQNhanLichSuKCB2018. gtTheTu);
                }
                if (this.fKQNhanLichSuKCB2018.gtTheDen.forceEqual(this.gtTheDen).IsFasle())
                {
                    this.fLoi = true; 
                    fKqCheck += "Sai Hạn thẻ đến ngày([{0}]=>[{1}]);\n".toVFormat(this.gtTheDen, fKQNhanLichSuKCB2018. gtTheDen);
                }
                if (this.fKQNhanLichSuKCB2018.diaChi.forceEqual(this.diaChi).IsFasle())
                {
                    this.fLoi = true;
                    fKqCheck += "Sai Địa chỉ([{0}]=>[{1}]);\n".toVFormat(this.diaChi, fKQNhanLichSuKCB2018.diaChi);
                }
            }
        }

        /// <summary>
        /// Null until SetKQNhanLichSuKCB2018 runs; KqCheck passes it through toVString before
        /// returning it.
        /// </summary>
        string fKqCheck { get; set; } 
        public string KqCheck
        {
            get
            {
                return this.fKqCheck.toVString();
            }
        }
        string fKqCheckOnWeb { get; set; } 
        public string KqCheckOnWeb
        {
            get
            {
                return this.fKqCheckOnWeb.toVString();
            }
        }
        /// <summary>
        /// True when the result code is not "000" or any compared field differs from the returned
        /// value.
        /// </summary>
        bool fLoi { get; set; } 
        public  bool Loi
        {
            get
            {
                return this.fLoi;
            }
        }

    }
}
