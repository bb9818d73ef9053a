/*
 * Loads a three-level address catalogue of communes, districts and provinces from the danhmuc
 * tables, keeps it in a static list and answers name lookups against it. GetDmdiachis runs the
 * query, then AutoCreateTinhHuyen adds one row per province and per district and sorts by
 * province, district and commune code. Dmdiachis loads the list on first use, and GetTen scans it
 * by property name. Each dmdiachi row also derives a joined display name and an initials code from
 * its three names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Text;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;

namespace PELBETOR.Mitevik.Dental.Class
{
    public class dmdiachi
    {
        /// <summary>
        /// "Thị trấn Cái Rồng,Huyện Vân Đồn,Tỉnh Quảng Ninh";
        /// </summary>
        public string diengiai
        {
            // Empty parts and their separators are dropped, so a district-level row with an empty
            // tenxa gives "tenhuyen, tentinh" and a province row gives just tentinh.
            get { return (tenxa.IsEmpty() ? "" : tenxa + ", ") + (tenhuyen.IsEmpty() ? "" : tenhuyen + ", ") + tentinh; }
        }

        /// <summary>
        /// Viết tắt tỉnh + huyện + xã
        /// </summary>
        public string viettat
        {
            // Builds province, district and commune initials in that order, concatenated with no
            // separator. Each name first loses its administrative prefix words, matched
            // case-insensitively, so "Thị trấn Cái Rồng" becomes " Cái Rồng" and then "CR".
            get
            {
                //1.generate tenxa
                var tenxaviettat = tenxa.ReplaceCaseInsensitive("Phường", "").ReplaceCaseInsensitive("Thị trấn", "").ReplaceCaseInsensitive("Xã", "");
                tenxaviettat = createViettat(tenxaviettat);
                tenxaviettat = tenxaviettat.RemoveSign4VietnameseString();
                //2.generate tenhuyen
                var tenhuyenviettat = tenhuyen.ReplaceCaseInsensitive("Quận", "").ReplaceCaseInsensitive("Huyện", "").ReplaceCaseInsensitive("Thị xã", "").ReplaceCaseInsensitive("Thành phố", "");
                tenhuyenviettat = createViettat(tenhuyenviettat);
                tenhuyenviettat = tenhuyenviettat.RemoveSign4VietnameseString();
                //3.generate tentinh
                var tentinhviettat = tentinh.ReplaceCaseInsensitive("Tỉnh", "").ReplaceCaseInsensitive("Thành phố", "");
                tentinhviettat = createViettat(tentinhviettat);
                tentinhviettat = tentinhviettat.RemoveSign4VietnameseString();
                return tentinhviettat + tenhuyenviettat + tenxaviettat;
            }
        }
        /// <summary>
        /// Returns the first character of each space-separated word. The Length &gt; 0 filter drops
        /// the empty token left by the leading space after a prefix was stripped, so " Vân Đồn"
        /// gives "VĐ". A null or empty name gives "", and a single word gives its first character.
        /// </summary>
        private string createViettat(string ten)
        {
            ten = ten ?? "";
            if (ten.IsEmpty())
            {
                return "";
            }
            else if (!ten.Contains(" "))
            {
                return ten[0].ToString() ?? "";
            }
            else
            {
                return string.Join("", ten.Split(' ').Where(x => x.Length > 0).Select(x => x[0]));
            }
        }

        /// <summary>
        /// maxa
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã xã", Description = "Mã xã"), StringLength(20)]
        public string maxa { get; set; } = "";

        /// <summary>
        /// tenxa
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên xã", Description = "Tên xã"), StringLength(100)]
        public string tenxa { get; set; } = "";

        /// <summary>
        /// mahuyen
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã huyện", Description = "Mã huyện"), StringLength(20)]
        public string mahuyen { get; set; } = "";

        /// <summary>
        /// tenhuyen
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên huyện", Description = "Tên huyện"), StringLength(100)]
        public string tenhuyen { get; set; } = "";

        /// <summary>
        /// matinh
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã tỉnh", Description = "Mã tỉnh"), StringLength(20)]
        public string matinh { get; set; } = "";

        /// <summary>
        /// tentinh
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tên tỉnh", Description = "Tên tỉnh"), StringLength(100)]
        public string tentinh { get; set; } = "";
    }

    public static class diachi
    {
        private static List<dmdiachi> fDmdiachis;
        public static List<dmdiachi> GetDmdiachis()
        {
            try
            {
                var sql = new StringBuilder();
                // The commune table drives the query. Both joins are LEFT JOINs, so a commune with
                // no matching district or province row is still returned. The province is joined
                // on the commune's own matinh, not through its district.
                sql.AppendLine($@"{string.Empty}" +
                            $" SELECT x.maxa AS maxa, x.tenxa, h.mahuyen, h.tenhuyen, t.matinh, t.tentinh " +
                            $" FROM danhmuc.dmxa AS x " +
                            $" LEFT JOIN danhmuc.dmhuyen AS h ON h.mahuyen = x.mahuyen " +
                            $" LEFT JOIN danhmuc.dmtinh AS t ON t.matinh = x.matinh ");
                var dt = CmdPgSQL.GetDataTable(sql.ToString());
                // No rows gives a new empty list, not null. Dmdiachis treats an empty list as not
                // loaded, so it queries again on its next access.
                if (dt.IsRowCountGreater0())
                {
                    return AutoCreateTinhHuyen(dt.ToListByNewtonJson<dmdiachi>());
                }
                else return new List<dmdiachi>();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Adds one province row per distinct non-empty matinh, with names taken from the first row
        /// in the group and maxa and mahuyen left as "". District rows are grouped after the
        /// province rows were added; those have an empty mahuyen, so they drop out of the district
        /// grouping.
        /// </summary>
        private static List<dmdiachi> AutoCreateTinhHuyen(List<dmdiachi> diachis)
        {
            /*auto generate tinh*/
            var t1 = diachis.Where(x => x.matinh.IsNotEmpty()).GroupBy(x => x.matinh).Select(grp => new dmdiachi
            {
                matinh = grp.First().matinh,
                tentinh = grp.First().tentinh
            });
            if (t1.IsNotNullAndAny()) diachis.AddRange(t1);

            /*auto generate huyen*/
            var t2 = diachis.Where(x => x.matinh.IsNotEmpty() && x.mahuyen.IsNotEmpty()).GroupBy(x => x.matinh + x.mahuyen).Select(grp => new dmdiachi
            {
                mahuyen = grp.First().mahuyen,
                tenhuyen = grp.First().tenhuyen,
                matinh = grp.First().matinh,
                tentinh = grp.First().tentinh
            });
            if (t2.IsNotNullAndAny()) diachis.AddRange(t2);

            /*auto sort*/
            diachis = diachis.OrderBy(x => x.matinh).ThenBy(x => x.mahuyen).ThenBy(x => x.maxa).ToList();
            // "" sorts before any code. For matinh "22" with district "205", the order is the
            // province row (22, "", ""), then the district row (22, 205, ""), then that district's
            // communes.
            return diachis; ;
        }

        /// <summary>
        /// Lấy Danh mục địa chỉ cấu trúc gờm 3 cấp(as dmdiachi)
        /// </summary>
        /// <remarks>Nếu <para>dmdiachi</para> chưa chạy sẽ được auto khởi tạo</remarks>
        public static List<dmdiachi> Dmdiachis
        {
            get
            {
                // Reloads when the cache is null or has no rows, so an empty catalogue is
                // re-queried on every access.
                if (fDmdiachis.IsNullOrNotAny()) fDmdiachis = GetDmdiachis();
                return fDmdiachis;
            }
        }

        /// <summary>
        /// get tên based on dm address
        /// </summary>
        public static string GetTen(string fieldCompare, string valueCompare, string fieldValue)
        {
            // Compares by property name. For GetTen("matinh", "22", "tentinh"), each row's matinh
            // is read, converted with toVString and compared. After the sort, the province row for
            // 22 is the first match, and its tentinh is returned. No match, or an empty catalogue,
            // gives "".
            if (Dmdiachis.IsNotNullAndAny())
            {
                var result = Dmdiachis.Where(x => ObjectProperties.GetValueProperty(x, fieldCompare).toVString() == valueCompare);
                if (result.Any())
                {
                    return ObjectProperties.GetValueProperty(result.First(), fieldValue).toVString();
                }
            }
            return "";
        }
    }
}
