/*
 * Carries one result record made of manv/tennv string pairs, three DateTime fields, a decimal
 * count, text fields and two byte arrays, all settable and with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosLabor
{
    public class EKQSinhThiet
    {
        public EKQSinhThiet() { }

        public string manvphabenhpham { get; set; }

        public string tennvphabenhpham { get; set; }

        public string manvtieuban { get; set; }

        public string tennvtieuban { get; set; }

        public string manvtraketqua { get; set; }

        public string tennvtraketqua { get; set; }

        public string manvchidinh { get; set; }

        public string tennvchidinh { get; set; }
        public DateTime ngaypha { get; set; }
        public DateTime ngaytieuban { get; set; }
        public DateTime ngaydoc { get; set; }
        /// <summary>
        /// str_ngaydoc is not derived from ngaydoc here, so whoever fills one must fill the other
        /// to keep them in step.
        /// </summary>
        public string str_ngaydoc { get; set; }

        public decimal somanh { get; set; }
        public string phuongphapnhuom { get; set; }

        public string nhanxetdaithe { get; set; }
        public string nhanxetvithe { get; set; }

        public string chandoangiaiphaubenh { get; set; }

        public string phuhopcls { get; set; }
        public string soluutru { get; set; }
        /// <summary>
        /// hinh1 and hinh2 are raw byte arrays that stay null until bytes are assigned.
        /// </summary>
        public byte[] hinh1 { get; set; }
        public byte[] hinh2 { get; set; }
        
    }
}
