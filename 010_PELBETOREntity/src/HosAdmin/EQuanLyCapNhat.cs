/*
 * Holds one file entry's name, id, createdtime, webviewlink and description, and derives three
 * display columns from description. module, noidung and mabvbh each split description with
 * m_toSplit on every read and take one piece. When description fails IsNotEmpty or the piece is
 * missing, they return an empty string.
 */
using PELBETOR.Common;
using System;
using System.Text.RegularExpressions;

namespace PELBETOR.Entity.HosAdmin
{
    public class EQuanLyCapNhat
    {
        public EQuanLyCapNhat()
        {
        }

        /// <summary>
        /// Regex.Split treats this as a pattern, so each "." matches any single character.
        /// description holds module, content and hospital code joined by it, in that order. For
        /// example, "A&lt;.elrenia.&gt;B&lt;.elrenia.&gt;C" gives module A, noidung B and mabvbh
        /// C.
        /// </summary>
        string m_toSplit = "<.elrenia.>";


        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên tập tin", Description = "Tên tập tin (trên google)")]
        public string name { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Id", Description = "Id (trên google)")]
        public string id { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Nội dung", Description = "Nội dung")]
        public string noidung
        {
            get
            {
                if (this.description.IsNotEmpty())
                {
                    String[] substrings = Regex.Split(this.description, m_toSplit);
                    try
                    {
                        return substrings[1];
                    }
                    catch { }
                }
                return "";
            }
        }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Module", Description = "Phân hệ")]
        public string module
        {
            get
            {
                if (this.description.IsNotEmpty())
                {
                    String[] substrings = Regex.Split(this.description, m_toSplit);

                    try
                    {
                        return substrings[0];
                    }
                    catch { }
                }
                return "";
            }
        }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "MaBV", Description = "Mã bệnh viện áp dụng")]
        public string mabvbh
        {
            get
            {
                if (this.description.IsNotEmpty())
                {
                    String[] substrings = Regex.Split(this.description, m_toSplit);

                    try
                    {
                        return substrings[2];
                    }
                    catch { }
                }
                return "";
            }
        }

        /// <summary>
        /// Nullable, so an entry without a time holds null rather than DateTime.MinValue.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Ngày cập nhật", Description = "Ngày tạo tập tin (trên google)")]
        public DateTime? createdtime { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Link", Description = "Link (trên google)")]
        public string webviewlink { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Mô tả", Description = "Mô tả (trên google)")]
        public string description { get; set; }
    }
}
