/*
 * Maps a ma_nhom code string to a numbered section heading and to a decimal sort key through two
 * switches that must stay in step. For every case, including the default, the key equals the
 * number at the start of the heading. Sorting on the key orders sections 1 to 12. Codes that share
 * a heading fall into one section.
 */
namespace PELBETOR.Entity.HosBHXH.EGiamDinh
{
    public static class RuleGiamdinh
    {
        /// <summary>
        /// Returns the heading text with its trailing separator. Several codes share a heading:
        /// "14", "15" and "16" all give "2. Ngày giường: ". No code maps to a section 10.
        /// </summary>
        public static string TenNhomFor6556(string ma_nhom)
        {
            switch (ma_nhom)
            {
                case "1":
                    return "3. Xét nghiệm: ";
                case "2":
                    return "4. Chẩn đoán hình ảnh: ";
                case "3":
                    return "5. Thăm dò chức năng: ";
                case "4":
                    return "8. Thuốc, dịch truyền:";
                case "5":
                    return "8. Thuốc, dịch truyền: ";
                case "6":
                    return "8. Thuốc, dịch truyền: ";
                case "7":
                    return "7. Máu, chế phẩm máu, vận chuyển máu: ";
                case "17":
                    return "7. Máu, chế phẩm máu, vận chuyển máu: ";
                case "8":
                    return "6. Thủ thuật, phẫu thuật: ";
                case "18":
                    return "6. Thủ thuật, phẫu thuật: ";
                case "9":
                    return "12. Dịch vụ khác: ";
                case "10":
                    return "9. Vật tư y tế: ";
                case "11":
                    return "9. Vật tư y tế: ";
                case "12":
                    return "11. Vận chuyển người bệnh: ";
                case "13":
                    return "1. Khám bệnh: ";
                case "14":
                    return "2. Ngày giường: ";
                case "15":
                    return "2. Ngày giường: ";
                case "16":
                    return "2. Ngày giường: ";
                // Null, empty or unlisted codes such as "19" land here in section 12, the same as
                // code "9".
                default:
                    return "12. Dịch vụ khác: ";
            }
        }

        /// <summary>
        /// Gives the sort position of a code's section. For example, "13" gives 1 and sorts first,
        /// and "10" gives 9. A new code must be added to both switches with matching numbers, or
        /// its section will sort under the wrong heading.
        /// </summary>
        public static decimal TenNhomSortFor6556(string ma_nhom)
        {
            switch (ma_nhom)
            {
                case "1":
                    return 3;
                case "2":
                    return 4;
                case "3":
                    return 5;
                case "4":
                    return 8;
                case "5":
                    return 8;
                case "6":
                    return 8;
                case "7":
                    return 7;
                case "8":
                    return 6;
                case "9":
                    return 12;
                case "10":
                    return 9;
                case "11":
                    return 9;
                case "12":
                    return 11;
                case "13":
                    return 1;
                case "14":
                    return 2;
                case "15":
                    return 2;
                case "16":
                    return 2;
                case "17":
                    return 7;
                case "18":
                    return 6;
                // Matches the default heading above, so unlisted or null codes sort last, at 12.
                default:
                    return 12;
            }
        }
    }
}
