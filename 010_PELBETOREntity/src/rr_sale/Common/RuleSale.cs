/*
 * Supplies static lookup data: a mapping from a decimal gender code to display text, a two-item
 * gender choice list, and a fixed catalogue of 254 countries and territories coded QG001 to QG254.
 * Both lists are built on the first read of their property and cached in private static fields, so
 * every later read returns the same List instance, and any change a caller makes to it is seen by
 * every other caller for the rest of the process. The codes 0 and 1 in the gender list match the
 * two named branches of nhanvien_gioitinh_dg, so a code picked from the list converts back to the
 * same text. The country property wraps its check-and-build step in a private lock. The gender
 * property and the conversion method take no lock. No call order is required, because each
 * property builds its own data when it is first read.
 */
using PELBETOR.Common;
using PELBETOR.Entity.rr_sale.danhmuc;
using System.Collections.Generic;

namespace PELBETOR.Entity.rr_sale.Common
{
    /// <summary>
    /// Static class, so it is never instantiated. All state lives in the static fields below and is
    /// shared by every caller in the application domain, and nothing shown clears it once it has
    /// been set.
    /// </summary>
    public static class RuleSale
    {
        /// <summary>
        /// Cache behind ListChonGioiTinh. It stays null until the first read of that property, then
        /// holds the two-item list, and nothing in this class assigns it again.
        /// </summary>
        private static List<EChonGioitinh> fListChonGioiTinh = null;
        /// <summary>
        /// Public, mutable static field whose name is the same as its type. C# resolves each use by
        /// context: inside a new expression the name means the type, and as a member it means this
        /// field. One instance is created when the class is initialised. Any code can replace or
        /// change it, and the members shown here never read it.
        /// </summary>
        public static EChonGioitinh EChonGioitinh = new EChonGioitinh();

        /// <summary>
        /// Maps a numeric gender code to display text in three steps: exactly zero gives "Nữ",
        /// exactly one gives "Nam", and any other value falls through to "KXD". Decimal equality
        /// ignores scale, so 0.00m gives "Nữ" and 1.0m gives "Nam". Values such as 2m, -1m or 0.5m
        /// all reach the last branch. There is no null case, because the parameter is a
        /// non-nullable decimal. The codes match the gioitinh values in ListChonGioiTinh, so a code
        /// taken from that list converts back to the same diengiai text.
        /// </summary>
        public static string nhanvien_gioitinh_dg(decimal gioiTinh)
        {
            // The int literals 0 and 1 convert implicitly to decimal. The == here and the Equals
            // call on the next line therefore both compare decimal values, not boxed ints. Equals
            // binds to the Equals(decimal) overload because int converts better to decimal than to
            // object, so 1m.Equals(1) is true.
            if (gioiTinh == 0) return "Nữ";
            else if (gioiTinh.Equals(1)) return "Nam";
            else return "KXD";
        }        

        /// <summary>
        /// Returns the cached two-item gender list, with code 0 paired with "Nữ" and code 1 with
        /// "Nam". There is no entry for the "KXD" fallback of nhanvien_gioitinh_dg. Callers share
        /// one instance, so adding or removing items through the returned reference changes what
        /// every later caller sees.
        /// </summary>
        public static List<EChonGioitinh> ListChonGioiTinh
        {
            get
            {
                // IsNull is an extension method from PELBETOR.Common. When it reports the cache
                // unset, the list is built once. On every later call the same reference is
                // returned without rebuilding.
                if (fListChonGioiTinh.IsNull())
                {
                    // A collection initializer fills a temporary list and assigns it to the field
                    // only after both items have been added. The field therefore goes straight
                    // from unset to a complete two-item list and is never seen half filled.
                    fListChonGioiTinh = new List<EChonGioitinh>()
                    {
                        new EChonGioitinh()
                        {
                            // Code 0 pairs with "Nữ", and code 1 in the next item pairs with
                            // "Nam". These are the same pairings nhanvien_gioitinh_dg uses, so the
                            // order of items here sets display order only, not meaning.
                            gioitinh = 0,
                            diengiai = "Nữ",
                        },
                        new EChonGioitinh()
                        {
                            gioitinh = 1,
                            diengiai = "Nam",
                        }
                    };
                }
                // Returns the shared cached reference, not a copy. Two calls return the same
                // object, so ReferenceEquals on the results is true.
                return fListChonGioiTinh;
            }
        }

        /// <summary>
        /// Cache behind ListDmQuocgiaTemplate. It stays null until the first read, then holds the
        /// 254-entry catalogue for the life of the process, because nothing shown resets it.
        /// </summary>
        private static List<quocgia> fListDmQuocgiaTemplate = null;
        /// <summary>
        /// Lock object used only by the country getter. It is readonly, so the monitor target stays
        /// one fixed object. If it could be replaced, two threads could lock different objects and
        /// both enter the build.
        /// </summary>
        private static readonly object fListDmQuocgiaTemplateLock = new object();

        /// <summary>
        /// Each read takes the lock, checks the cache, builds the catalogue on the first read only,
        /// releases the lock and returns the cached instance. Entries are appended in code order,
        /// so element i has code QG followed by i+1 padded to three digits: element 0 is QG001 and
        /// element 253 is QG254. Every caller receives the same List object.
        /// </summary>
        public static List<quocgia> ListDmQuocgiaTemplate
        {
            get
            {
                // With no braces, the lock covers only the following if statement, that is, the
                // null check plus the whole build. The lock is released before the return at the
                // end of the getter, and it is taken on every read, including reads after the
                // catalogue exists.
                lock (fListDmQuocgiaTemplateLock)
                if (fListDmQuocgiaTemplate.IsNull())
                {
                    // The field is assigned before it is filled, unlike the gender list. Other
                    // readers cannot see it partly filled only because each of them enters the
                    // same lock before checking it. Reading the field outside the lock during the
                    // first build could see fewer than 254 entries.
                    fListDmQuocgiaTemplate = new List<quocgia>();
                    // First entry, index 0. Each short name starts with U+00A0 (no-break space),
                    // so an ordinal comparison with the plain text "Việt Nam" fails. In .NET,
                    // string.Trim() removes that character because U+00A0 counts as white space,
                    // so a trimmed comparison matches.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG001",
                        tenquocgia = "\u00A0Việt Nam",
                        tenquocgia_daydu = "Cộng hòa Xã hội Chủ nghĩa Việt Nam",
                    });

                    // Codes are zero-padded to three digits. An ordinal sort on maquocgia
                    // therefore gives insertion order: "QG002" sorts before "QG010", which sorts
                    // before "QG100". Each code appears once in the list, so a lookup by maquocgia
                    // finds at most one entry.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG002",
                        tenquocgia = "\u00A0Campuchia",
                        tenquocgia_daydu = "Vương quốc Campuchia",
                    });

                    // An entry's position equals its code number minus one: this is index 2 with
                    // code QG003. Code that reaches entries by index depends on no Add being
                    // inserted or removed ahead of it, because that would shift every later entry.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG003",
                        tenquocgia = "\u00A0Lào",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Nhân dân Lào",
                    });

                    // Entries QG001 through QG011 are Southeast Asian. The catalogue is grouped by
                    // region rather than sorted by name, so a consumer that needs alphabetical
                    // order has to sort the list itself.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG004",
                        tenquocgia = "\u00A0Thái Lan",
                        tenquocgia_daydu = "Vương quốc Thái Lan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG005",
                        tenquocgia = "\u00A0Myanmar",
                        tenquocgia_daydu = "Cộng hòa Liên bang Myanmar",
                    });

                    // Here the full name is the short name without its U+00A0 prefix, so the two
                    // fields differ only by that character. Later entries such as Turkmenistan,
                    // Ireland and Canada follow the same pattern.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG006",
                        tenquocgia = "\u00A0Malaysia",
                        tenquocgia_daydu = "Malaysia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG007",
                        tenquocgia = "\u00A0Singapore",
                        tenquocgia_daydu = "Cộng hòa Singapore",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG008",
                        tenquocgia = "\u00A0Indonesia",
                        tenquocgia_daydu = "Cộng hòa Indonesia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG009",
                        tenquocgia = "\u00A0Brunei",
                        tenquocgia_daydu = "Negara Brunei Darussalam",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG010",
                        tenquocgia = "\u00A0Philippines",
                        tenquocgia_daydu = "Cộng hòa Philippines",
                    });

                    // A short name that starts with Đ (U+0110) sorts after every ASCII letter
                    // under ordinal comparison, because only the character after the shared U+00A0
                    // decides. Ordering tenquocgia ordinally therefore places "Đông Timor" after
                    // "Zimbabwe".
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG011",
                        tenquocgia = "\u00A0Đông Timor",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Đông Timor",
                    });

                    // QG012 opens the East Asian block, which runs to QG019. The catalogue mixes
                    // states with entries that are not states, such as QG018 and QG019, so its 254
                    // rows are not a count of states.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG012",
                        tenquocgia = "\u00A0Trung Quốc",
                        tenquocgia_daydu = "Cộng hòa Nhân dân Trung Hoa",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG013",
                        tenquocgia = "\u00A0Nhật Bản",
                        tenquocgia_daydu = "Nhật Bản Quốc",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG014",
                        tenquocgia = "\u00A0Mông Cổ",
                        tenquocgia_daydu = "Cộng hòa Mông Cổ",
                    });

                    // Index 14, code QG015. The surrounding entries keep the rule that position
                    // equals code number minus one, which any index-based access relies on.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG015",
                        tenquocgia = "\u00A0Hàn Quốc",
                        tenquocgia_daydu = "Đại Hàn Dân Quốc",
                    });

                    // The short name is an abbreviation that does not appear in tenquocgia_daydu.
                    // A search over only one field therefore misses the other form, while a search
                    // over both fields finds the row by either text.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG016",
                        tenquocgia = "\u00A0CHDCND Triều Tiên",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Nhân dân Triều Tiên",
                    });

                    // The full name contains parentheses. Code that builds a regular expression
                    // from this text must escape them, otherwise they are read as a group and the
                    // pattern no longer matches the literal name.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG017",
                        tenquocgia = "\u00A0Đài Loan",
                        tenquocgia_daydu = "Trung Hoa Dân Quốc (Đài Loan)",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG018",
                        tenquocgia = "\u00A0Hong Kong",
                        tenquocgia_daydu = "Đặc khu hành chính Hong Kong",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG019",
                        tenquocgia = "\u00A0Macau",
                        tenquocgia_daydu = "Đặc khu hành chính Macau",
                    });

                    // QG020 opens the South Asian block, which runs to QG028. "Ấn Độ" starts with
                    // U+1EA4, which, like Đ, sorts after every ASCII letter in an ordinal
                    // comparison.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG020",
                        tenquocgia = "\u00A0Ấn Độ",
                        tenquocgia_daydu = "Cộng hòa Ấn Độ",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG021",
                        tenquocgia = "\u00A0Pakistan",
                        tenquocgia_daydu = "Cộng hòa Hồi giáo Pakistan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG022",
                        tenquocgia = "\u00A0Bangladesh",
                        tenquocgia_daydu = "Cộng hòa Nhân dân Bangladesh",
                    });

                    // This short name starts with three U+00A0 characters rather than one. Code
                    // that removes exactly one leading character leaves two behind, while
                    // string.Trim() removes all three.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG023",
                        tenquocgia = "\u00A0\u00A0\u00A0Nepal",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Nepal",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG024",
                        tenquocgia = "\u00A0Bhutan",
                        tenquocgia_daydu = "Vương quốc Bhutan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG025",
                        tenquocgia = "\u00A0Sri Lanka",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Xã hội Chủ nghĩa Sri Lanka",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG026",
                        tenquocgia = "\u00A0Maldives",
                        tenquocgia_daydu = "Cộng hòa Maldives",
                    });

                    // The short name is in English and the full name in Vietnamese, so a search
                    // for the Vietnamese wording matches only tenquocgia_daydu and an English
                    // search matches only tenquocgia. The same split occurs in later rows such as
                    // Turkey and French Guiana.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG027",
                        tenquocgia = "\u00A0British Indian Ocean Territory",
                        tenquocgia_daydu = "Lãnh thổ của Anh ở Ấn Độ Dương",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG028",
                        tenquocgia = "\u00A0Afghanistan",
                        tenquocgia_daydu = "Nhà nước Hồi giáo Afghanistan",
                    });

                    // Entries QG029 through QG033 form the next block, each ending in "stan". A
                    // substring search for "stan" in short names returns these five rows together
                    // with QG021 and QG028.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG029",
                        tenquocgia = "\u00A0Kazakhstan",
                        tenquocgia_daydu = "Cộng hòa Kazakhstan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG030",
                        tenquocgia = "\u00A0Uzbekistan",
                        tenquocgia_daydu = "Cộng hòa Uzbekistan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG031",
                        tenquocgia = "\u00A0Turkmenistan",
                        tenquocgia_daydu = "Turkmenistan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG032",
                        tenquocgia = "\u00A0Tajikistan",
                        tenquocgia_daydu = "Cộng hòa Tajikistan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG033",
                        tenquocgia = "\u00A0Kyrgyzstan",
                        tenquocgia_daydu = "Cộng hòa Kyrgyzstan",
                    });

                    // The block from QG034 to QG051 ends with Akrotiri và Dhekelia. Codes run on
                    // with no gaps across block boundaries, so the region grouping is visible only
                    // from the order of entries, not from any field.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG034",
                        tenquocgia = "\u00A0Iran",
                        tenquocgia_daydu = "Cộng hòa Hồi giáo Iran",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG035",
                        tenquocgia = "\u00A0Iraq",
                        tenquocgia_daydu = "Cộng hòa Iraq",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG036",
                        tenquocgia = "\u00A0Saudi Arabia",
                        tenquocgia_daydu = "Vương quốc Ả Rập Saudi",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG037",
                        tenquocgia = "\u00A0Kuwait",
                        tenquocgia_daydu = "Nhà nước Kuwait",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG038",
                        tenquocgia = "\u00A0Qatar",
                        tenquocgia_daydu = "Nhà nước Qatar",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG039",
                        tenquocgia = "\u00A0Bahrain",
                        tenquocgia_daydu = "Nhà nước Bahrain",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG040",
                        tenquocgia = "\u00A0Palestine",
                        tenquocgia_daydu = "Nhà nước Palestine",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG041",
                        tenquocgia = "\u00A0Israel",
                        tenquocgia_daydu = "Nhà nước Israel (Nhà nước Do Thái)",
                    });

                    // Apart from the U+00A0 prefix, the short and full names differ only in the
                    // case of "tiểu" and "thống". An ordinal comparison after Trim() treats them
                    // as different, while StringComparison.OrdinalIgnoreCase after Trim() treats
                    // them as equal.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG042",
                        tenquocgia = "\u00A0Các tiểu vương quốc Ả Rập thống nhất",
                        tenquocgia_daydu = "Các Tiểu vương quốc Ả Rập Thống nhất",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG043",
                        tenquocgia = "\u00A0Oman",
                        tenquocgia_daydu = "Vương quốc Oman",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG044",
                        tenquocgia = "\u00A0Yemen",
                        tenquocgia_daydu = "Cộng hòa Yemen",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG045",
                        tenquocgia = "\u00A0Jordan",
                        tenquocgia_daydu = "Vương Quốc Hashemite Jordan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG046",
                        tenquocgia = "\u00A0Syria",
                        tenquocgia_daydu = "Cộng hòa Ả Rập Syria",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG047",
                        tenquocgia = "\u00A0Lebanon",
                        tenquocgia_daydu = "Cộng hòa Lebanon",
                    });

                    // The short name is English and the full name Vietnamese, so two rows can
                    // share no words across fields. A lookup that accepts either wording has to
                    // check both properties.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG048",
                        tenquocgia = "\u00A0Turkey",
                        tenquocgia_daydu = "Cộng hòa Thổ Nhĩ Kỳ",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG049",
                        tenquocgia = "\u00A0Cyprus",
                        tenquocgia_daydu = "Cộng hòa Síp",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG050",
                        tenquocgia = "\u00A0Northern Cyprus",
                        tenquocgia_daydu = "Cộng hòa Thổ Nhĩ Kỳ Bắc Síp",
                    });

                    // The short name joins its parts with "và" and the full name with "&". A split
                    // on "&" therefore separates the full name but leaves the short name whole.
                    // The same split appears in many later rows, such as Bosnia và Herzegovina and
                    // Trinidad và Tobago.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG051",
                        tenquocgia = "\u00A0Akrotiri và Dhekelia",
                        tenquocgia_daydu = "Vùng căn cứ chủ quyền Akrotiri & Dhekelia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG052",
                        tenquocgia = "\u00A0Azerbaijan",
                        tenquocgia_daydu = "Cộng hòa Azerbaijan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG053",
                        tenquocgia = "\u00A0Armenia",
                        tenquocgia_daydu = "Cộng hòa Armenia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG054",
                        tenquocgia = "\u00A0Gruzia",
                        tenquocgia_daydu = "Cộng hòa Gruzia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG055",
                        tenquocgia = "\u00A0Abkhazia",
                        tenquocgia_daydu = "Cộng hòa Abkhzia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG056",
                        tenquocgia = "\u00A0Nam Ossetia",
                        tenquocgia_daydu = "Cộng hòa Nam Ossetia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG057",
                        tenquocgia = "\u00A0Nagorno-Karabakh",
                        tenquocgia_daydu = "Cộng hòa Nagorno - Karabakh",
                    });

                    // QG058 opens the northern European block, which runs through QG073. Blocks
                    // keep the same shape, one Add per row with only maquocgia, tenquocgia and
                    // tenquocgia_daydu set, so any other quocgia property keeps its default.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG058",
                        tenquocgia = "\u00A0Thụy Điển",
                        tenquocgia_daydu = "Vương quốc Thụy Điển",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG059",
                        tenquocgia = "\u00A0Phần Lan",
                        tenquocgia_daydu = "Cộng hòa Phần Lan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG060",
                        tenquocgia = "\u00A0Na Uy",
                        tenquocgia_daydu = "Vương quốc Na Uy",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG061",
                        tenquocgia = "\u00A0Estonia",
                        tenquocgia_daydu = "Cộng hòa Estonia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG062",
                        tenquocgia = "\u00A0Latvia",
                        tenquocgia_daydu = "Cộng hòa Latvia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG063",
                        tenquocgia = "\u00A0Litva",
                        tenquocgia_daydu = "Cộng hòa Litva",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG064",
                        tenquocgia = "\u00A0Đan Mạch",
                        tenquocgia_daydu = "Vương quốc Đan Mạch",
                    });

                    // The short name contains "Ireland" while the full name uses a Vietnamese
                    // form. A substring search for "Ireland" in short names returns both this row
                    // and QG066.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG065",
                        tenquocgia = "\u00A0Vương quốc Liên hiệp Anh và Bắc Ireland",
                        tenquocgia_daydu = "Vương quốc Liên hiệp Anh và Bắc Ái Nhĩ Lan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG066",
                        tenquocgia = "\u00A0Ireland",
                        tenquocgia_daydu = "Ireland",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG067",
                        tenquocgia = "\u00A0Iceland",
                        tenquocgia_daydu = "Cộng hòa Iceland",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG068",
                        tenquocgia = "\u00A0Quần đảo Faroe",
                        tenquocgia_daydu = "Quần đảo Faroe",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG069",
                        tenquocgia = "\u00A0Đảo Man",
                        tenquocgia_daydu = "Đảo Man",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG070",
                        tenquocgia = "\u00A0Jersey",
                        tenquocgia_daydu = "Địa hạt Jersey",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG071",
                        tenquocgia = "\u00A0Guernsey",
                        tenquocgia_daydu = "Địa hạt Guernsey",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG072",
                        tenquocgia = "\u00A0Svalbard",
                        tenquocgia_daydu = "Quần đảo Svalbard & Jan Mayen",
                    });

                    // "Å" can be written either as one precomposed character or as "A" followed by
                    // a combining ring. An ordinal match succeeds only when the search text uses
                    // the same Unicode normalization form as this literal, and normalising both
                    // sides removes that dependency.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG073",
                        tenquocgia = "\u00A0Quần đảo Åland",
                        tenquocgia_daydu = "Quần đảo Åland",
                    });

                    // QG074 opens the western and southern European block, which runs through
                    // QG099. "Đức" starts with U+0110, so in an ordinal sort by tenquocgia it
                    // lands after all names starting with an ASCII letter, next to "Đông Timor".
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG074",
                        tenquocgia = "\u00A0Đức",
                        tenquocgia_daydu = "Cộng hòa Liên bang Đức",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG075",
                        tenquocgia = "\u00A0Pháp",
                        tenquocgia_daydu = "Cộng hòa Pháp",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG076",
                        tenquocgia = "\u00A0Hà Lan",
                        tenquocgia_daydu = "Vương quốc Hà Lan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG077",
                        tenquocgia = "\u00A0Bỉ",
                        tenquocgia_daydu = "Vương quốc Bỉ",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG078",
                        tenquocgia = "\u00A0Thụy Sĩ",
                        tenquocgia_daydu = "Liên bang Thụy Sĩ",
                    });

                    // Index 78. "Áo" starts with U+00C1, so ordinally it sorts after every ASCII
                    // letter, and after "Ai Cập" (QG169), which starts with a plain "A".
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG079",
                        tenquocgia = "\u00A0Áo",
                        tenquocgia_daydu = "Cộng hòa Áo",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG080",
                        tenquocgia = "\u00A0Luxembourg",
                        tenquocgia_daydu = "Đại công quốc Luxembourg",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG081",
                        tenquocgia = "\u00A0Liechtenstein",
                        tenquocgia_daydu = "Công quốc Lichtenstein",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG082",
                        tenquocgia = "\u00A0Monaco",
                        tenquocgia_daydu = "Công quốc Monaco",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG083",
                        tenquocgia = "\u00A0Tây Ban Nha",
                        tenquocgia_daydu = "Vương quốc Tây Ban Nha",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG084",
                        tenquocgia = "\u00A0Bồ Đào Nha",
                        tenquocgia_daydu = "Cộng hòa Bồ Đào Nha",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG085",
                        tenquocgia = "\u00A0Andorra",
                        tenquocgia_daydu = "Công quốc Andorra",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG086",
                        tenquocgia = "\u00A0Gibraltar",
                        tenquocgia_daydu = "Gibraltar",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG087",
                        tenquocgia = "\u00A0Italy",
                        tenquocgia_daydu = "Cộng hòa Italy",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG088",
                        tenquocgia = "\u00A0San Marino",
                        tenquocgia_daydu = "Cộng hòa San Marino",
                    });

                    // This short name starts with two U+00A0 characters. Together with QG023, it
                    // is one of the two rows whose prefix is longer than one character, so a fixed
                    // one-character strip does not normalize it.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG089",
                        tenquocgia = "\u00A0\u00A0Vatican",
                        tenquocgia_daydu = "Tòa thánh Thiên chúa giáo Vatican",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG090",
                        tenquocgia = "\u00A0Malta",
                        tenquocgia_daydu = "Cộng hòa Malta",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG091",
                        tenquocgia = "\u00A0Slovenia",
                        tenquocgia_daydu = "Cộng hòa Slovenia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG092",
                        tenquocgia = "\u00A0Croatia",
                        tenquocgia_daydu = "Cộng hòa Croatia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG093",
                        tenquocgia = "\u00A0Bosnia và Herzegovina",
                        tenquocgia_daydu = "Cộng hòa Bosnia & Herzegovina",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG094",
                        tenquocgia = "\u00A0Montenegro",
                        tenquocgia_daydu = "Montenegro",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG095",
                        tenquocgia = "\u00A0Serbia",
                        tenquocgia_daydu = "Cộng hòa Serbia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG096",
                        tenquocgia = "\u00A0Kosovo",
                        tenquocgia_daydu = "Cộng hòa Kosovo",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG097",
                        tenquocgia = "\u00A0Albania",
                        tenquocgia_daydu = "Cộng hòa Albania",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG098",
                        tenquocgia = "\u00A0Hy Lạp",
                        tenquocgia_daydu = "Cộng hòa Hy Lạp",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG099",
                        tenquocgia = "\u00A0Cộng hòa Macedonia",
                        tenquocgia_daydu = "Cộng hòa Mecedonia",
                    });

                    // Index 99 holds QG100, the first code whose number needs all three digits.
                    // Zero padding keeps "QG099" sorting before "QG100" ordinally.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG100",
                        tenquocgia = "\u00A0Nga",
                        tenquocgia_daydu = "Liên bang Nga",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG101",
                        tenquocgia = "\u00A0Ukraine",
                        tenquocgia_daydu = "Ukraine",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG102",
                        tenquocgia = "\u00A0Ba Lan",
                        tenquocgia_daydu = "Cộng hòa Ba Lan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG103",
                        tenquocgia = "\u00A0Belarus",
                        tenquocgia_daydu = "Cộng hòa Belarus",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG104",
                        tenquocgia = "\u00A0Moldova",
                        tenquocgia_daydu = "Cộng hòa Moldova",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG105",
                        tenquocgia = "\u00A0Transnistria",
                        tenquocgia_daydu = "Cộng hòa Transnistria",
                    });

                    // Short and full names are the same text once the U+00A0 prefix is removed. A
                    // substring search for "Cộng hòa" in short names returns this row together
                    // with QG099, QG142, QG199, QG201 and QG202.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG106",
                        tenquocgia = "\u00A0Cộng hòa Séc",
                        tenquocgia_daydu = "Cộng hòa Séc",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG107",
                        tenquocgia = "\u00A0Slovakia",
                        tenquocgia_daydu = "Cộng hòa Slovak",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG108",
                        tenquocgia = "\u00A0Hungary",
                        tenquocgia_daydu = "Hungary",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG109",
                        tenquocgia = "\u00A0Romania",
                        tenquocgia_daydu = "Romania",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG110",
                        tenquocgia = "\u00A0Bulgaria",
                        tenquocgia_daydu = "Cộng hòa Bulgaria",
                    });

                    // QG111 opens the North and Central American block, which runs through QG123.
                    // QG124 to QG138 follow for South America, then QG139 to QG168 for the
                    // Caribbean.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG111",
                        tenquocgia = "\u00A0Canada",
                        tenquocgia_daydu = "Canada",
                    });

                    // A substring search for "Hoa Kỳ" in tenquocgia_daydu returns three rows,
                    // QG112, QG145 and QG248, because the two later full names end with "thuộc Hoa
                    // Kỳ".
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG112",
                        tenquocgia = "\u00A0Hoa Kỳ",
                        tenquocgia_daydu = "Hợp chủng quốc Hoa Kỳ",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG113",
                        tenquocgia = "\u00A0Greenland",
                        tenquocgia_daydu = "Greenland",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG114",
                        tenquocgia = "\u00A0Saint Pierre và Miquelon",
                        tenquocgia_daydu = "Vùng lãnh thổ Cộng đồng Saint Pierre & Miquelon",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG115",
                        tenquocgia = "\u00A0Bermuda",
                        tenquocgia_daydu = "Quần đảo Bermuda",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG116",
                        tenquocgia = "\u00A0Mexico",
                        tenquocgia_daydu = "Liên bang Mexico",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG117",
                        tenquocgia = "\u00A0Belize",
                        tenquocgia_daydu = "Belize",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG118",
                        tenquocgia = "\u00A0Guatemala",
                        tenquocgia_daydu = "Cộng hòa Guatemala",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG119",
                        tenquocgia = "\u00A0El Salvador",
                        tenquocgia_daydu = "Cộng hòa El Salvador",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG120",
                        tenquocgia = "\u00A0Honduras",
                        tenquocgia_daydu = "Cộng hòa Honduras",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG121",
                        tenquocgia = "\u00A0Nicaragua",
                        tenquocgia_daydu = "Cộng hòa Nicaragua",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG122",
                        tenquocgia = "\u00A0Costa Rica",
                        tenquocgia_daydu = "Cộng hòa Costa Rica",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG123",
                        tenquocgia = "\u00A0Panama",
                        tenquocgia_daydu = "Cộng hòa Panama",
                    });

                    // QG124 opens the South American block. Most full names in it start with "Cộng
                    // hòa", so a prefix search on the full name for that phrase returns rows from
                    // many regions at once.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG124",
                        tenquocgia = "\u00A0Brazil",
                        tenquocgia_daydu = "Cộng hòa Liên bang Brazil",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG125",
                        tenquocgia = "\u00A0Argentina",
                        tenquocgia_daydu = "Cộng hòa Argentina",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG126",
                        tenquocgia = "\u00A0Uruguay",
                        tenquocgia_daydu = "Cộng hòa Uruguay",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG127",
                        tenquocgia = "\u00A0Paraguay",
                        tenquocgia_daydu = "Cộng hòa Paraguay",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG128",
                        tenquocgia = "\u00A0Chile",
                        tenquocgia_daydu = "Cộng hòa Chile",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG129",
                        tenquocgia = "\u00A0Bolivia",
                        tenquocgia_daydu = "Nhà nước Đa dân tộc Bolivia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG130",
                        tenquocgia = "\u00A0Peru",
                        tenquocgia_daydu = "Cộng hòa Peru",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG131",
                        tenquocgia = "\u00A0Ecuador",
                        tenquocgia_daydu = "Cộng hòa Ecuador",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG132",
                        tenquocgia = "\u00A0Colombia",
                        tenquocgia_daydu = "Cộng hòa Colombia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG133",
                        tenquocgia = "\u00A0Venezuela",
                        tenquocgia_daydu = "Cộng hòa Venezuela Bolivar",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG134",
                        tenquocgia = "\u00A0Suriname",
                        tenquocgia_daydu = "Cộng hòa Suriname",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG135",
                        tenquocgia = "\u00A0Guyana",
                        tenquocgia_daydu = "Cộng hòa Hợp tác Guyana",
                    });

                    // The short name is English and the full name Vietnamese, in the same pattern
                    // as QG027 and QG048.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG136",
                        tenquocgia = "\u00A0French Guiana",
                        tenquocgia_daydu = "Guiana thuộc Pháp",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG137",
                        tenquocgia = "\u00A0Quần đảo Falkland",
                        tenquocgia_daydu = "Quần đảo Falkland",
                    });

                    // This is one of the longest short names in the catalogue. Any fixed-width
                    // column that shows tenquocgia has to allow for texts of this length, and for
                    // QG197.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG138",
                        tenquocgia = "\u00A0Quần đảo Nam Georgia và Nam Sandwich",
                        tenquocgia_daydu = "Quần đảo Nam Georgia & Nam Sandwich",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG139",
                        tenquocgia = "\u00A0Cuba",
                        tenquocgia_daydu = "Cộng hòa Cuba",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG140",
                        tenquocgia = "\u00A0Jamaica",
                        tenquocgia_daydu = "Jamaica",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG141",
                        tenquocgia = "\u00A0Haiti",
                        tenquocgia_daydu = "Cộng hòa Haiti",
                    });

                    // A substring search for "Dominica" in tenquocgia matches both this row and
                    // QG155, because "Dominican" contains "Dominica". Telling them apart needs an
                    // exact comparison after trimming.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG142",
                        tenquocgia = "\u00A0Cộng hòa Dominican",
                        tenquocgia_daydu = "Cộng hòa Dominican",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG143",
                        tenquocgia = "\u00A0Quần đảo Cayman",
                        tenquocgia_daydu = "Quần đảo Cayman",
                    });

                    // A case-sensitive search for "thịnh vượng chung" in full names returns QG144,
                    // QG147 and QG155. It misses QG243, which writes "Thịnh" with a capital
                    // letter, so the search needs to ignore case to find all four.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG144",
                        tenquocgia = "\u00A0Puerto Rico",
                        tenquocgia_daydu = "Khối thịnh vượng chung Puerto Rico",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG145",
                        tenquocgia = "\u00A0Quần đảo Virgin thuộc Mỹ",
                        tenquocgia_daydu = "Quần đảo Virgin thuộc Hoa Kỳ",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG146",
                        tenquocgia = "\u00A0Quần đảo Virgin thuộc Anh",
                        tenquocgia_daydu = "Quần đảo Virgin thuộc Anh",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG147",
                        tenquocgia = "\u00A0The Bahamas",
                        tenquocgia_daydu = "Khối thịnh vượng chung Bahamas",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG148",
                        tenquocgia = "\u00A0Quần đảo Turks và Caicos",
                        tenquocgia_daydu = "Quần đảo Turks & Caicos",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG149",
                        tenquocgia = "\u00A0Saint Kitts và Nevis",
                        tenquocgia_daydu = "Liên bang Saint Kitts & Nevis",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG150",
                        tenquocgia = "\u00A0Anguilla",
                        tenquocgia_daydu = "Anguilla",
                    });

                    // The name contains "é". As with QG073, ordinal matching depends on the search
                    // text using the same Unicode normalization form as this literal.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG151",
                        tenquocgia = "\u00A0Saint Barthélemy",
                        tenquocgia_daydu = "Cộng đồng Saint Barthélemy",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG152",
                        tenquocgia = "\u00A0Montserrat",
                        tenquocgia_daydu = "Montserrat",
                    });

                    // QG153, QG154 and QG163 have full names that start with "Đặc khu". A prefix
                    // search on that text in tenquocgia_daydu also returns QG018, QG019 and QG227,
                    // which start with "Đặc khu hành chính".
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG153",
                        tenquocgia = "\u00A0Saba",
                        tenquocgia_daydu = "Đặc khu Saba",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG154",
                        tenquocgia = "\u00A0Sint Eustatius",
                        tenquocgia_daydu = "Đặc khu Eustatius",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG155",
                        tenquocgia = "\u00A0Dominica",
                        tenquocgia_daydu = "Khối thịnh vượng chung Dominica",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG156",
                        tenquocgia = "\u00A0Grenada",
                        tenquocgia_daydu = "Grenada",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG157",
                        tenquocgia = "\u00A0Barbados",
                        tenquocgia_daydu = "Barbados",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG158",
                        tenquocgia = "\u00A0Saint Vincent và Grenadines",
                        tenquocgia_daydu = "Saint Vincen & The Grenadines",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG159",
                        tenquocgia = "\u00A0Antigua và Barbuda",
                        tenquocgia_daydu = "Antigua & Barbuda",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG160",
                        tenquocgia = "\u00A0Saint Lucia",
                        tenquocgia_daydu = "Saint Lucia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG161",
                        tenquocgia = "\u00A0Trinidad và Tobago",
                        tenquocgia_daydu = "Cộng hòa Trinidad & Tobago",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG162",
                        tenquocgia = "\u00A0Aruba",
                        tenquocgia_daydu = "Aruba",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG163",
                        tenquocgia = "\u00A0Bonaire",
                        tenquocgia_daydu = "Đặc khu Bonaire",
                    });

                    // The name contains "ç". Upper-casing with the invariant culture maps it to
                    // "Ç", so an OrdinalIgnoreCase comparison matches either case.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG164",
                        tenquocgia = "\u00A0Curaçao",
                        tenquocgia_daydu = "Nước Curaçao",
                    });

                    // A substring search for "Martin" in short names returns this row and QG167,
                    // because "Martinique" contains it. It does not return QG166, whose name is
                    // spelled "Maarten".
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG165",
                        tenquocgia = "\u00A0Saint Martin",
                        tenquocgia_daydu = "Cộng đồng Saint Martin",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG166",
                        tenquocgia = "\u00A0Sint Maarten",
                        tenquocgia_daydu = "Sint Maarten",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG167",
                        tenquocgia = "\u00A0Martinique",
                        tenquocgia_daydu = "Martinique",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG168",
                        tenquocgia = "\u00A0Guadeloupe",
                        tenquocgia_daydu = "Guadeloupe",
                    });

                    // QG169, index 168, opens the African block, which runs through QG227. QG228
                    // to QG254 follow for Oceania.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG169",
                        tenquocgia = "\u00A0Ai Cập",
                        tenquocgia_daydu = "Cộng hòa Ả Rập Ai Cập",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG170",
                        tenquocgia = "\u00A0Libya",
                        tenquocgia_daydu = "Nhà nước Libya",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG171",
                        tenquocgia = "\u00A0Tunisia",
                        tenquocgia_daydu = "Cộng hòa Tunisia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG172",
                        tenquocgia = "\u00A0Algeria",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Nhân dân Algeria",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG173",
                        tenquocgia = "\u00A0Maroc",
                        tenquocgia_daydu = "Vương quốc Maroc",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG174",
                        tenquocgia = "\u00A0Tây Sahara",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Ả Rập Sarawi",
                    });

                    // A substring search for "Sudan" returns this row and QG207. An exact
                    // comparison after trimming separates them.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG175",
                        tenquocgia = "\u00A0Sudan",
                        tenquocgia_daydu = "Cộng hòa Sudan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG176",
                        tenquocgia = "\u00A0Nam Phi",
                        tenquocgia_daydu = "Cộng hòa Nam Phi",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG177",
                        tenquocgia = "\u00A0Lesotho",
                        tenquocgia_daydu = "Vương quốc Lesotho",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG178",
                        tenquocgia = "\u00A0Swaziland",
                        tenquocgia_daydu = "Vương quốc Swaziland",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG179",
                        tenquocgia = "\u00A0Namibia",
                        tenquocgia_daydu = "Cộng hòa Namibia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG180",
                        tenquocgia = "\u00A0Botswana",
                        tenquocgia_daydu = "Cộng hòa Botswana",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG181",
                        tenquocgia = "\u00A0Mauritania",
                        tenquocgia_daydu = "Cộng hòa Hồi giáo Mauritania",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG182",
                        tenquocgia = "\u00A0Mali",
                        tenquocgia_daydu = "Cộng hòa Mali",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG183",
                        tenquocgia = "\u00A0Niger",
                        tenquocgia_daydu = "Cộng hòa Niger",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG184",
                        tenquocgia = "\u00A0Nigeria",
                        tenquocgia_daydu = "Cộng hòa Liên bang Nigeria",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG185",
                        tenquocgia = "\u00A0Senegal",
                        tenquocgia_daydu = "Cộng hòa Sénégal",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG186",
                        tenquocgia = "\u00A0Gambia",
                        tenquocgia_daydu = "Cộng hòa Gambia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG187",
                        tenquocgia = "\u00A0Guinea",
                        tenquocgia_daydu = "Cộng hòa Guinea",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG188",
                        tenquocgia = "\u00A0Guinea-Bissau",
                        tenquocgia_daydu = "Cộng hòa Guinea Bissau",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG189",
                        tenquocgia = "\u00A0Cape Verde",
                        tenquocgia_daydu = "Cộng hòa Cape Verde",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG190",
                        tenquocgia = "\u00A0Sierra Leone",
                        tenquocgia_daydu = "Cộng hòa Sierra Leone",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG191",
                        tenquocgia = "\u00A0Liberia",
                        tenquocgia_daydu = "Cộng hòa Liberia",
                    });

                    // The names contain an apostrophe. Code that writes them inside single-quoted
                    // text, such as a SQL or script literal, has to escape that character, or the
                    // literal ends early.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG192",
                        tenquocgia = "\u00A0Côte d'Ivoire",
                        tenquocgia_daydu = "Cộng hòa Côte d'Ivoire",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG193",
                        tenquocgia = "\u00A0Burkina Faso",
                        tenquocgia_daydu = "Burkina Faso",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG194",
                        tenquocgia = "\u00A0Ghana",
                        tenquocgia_daydu = "Cộng hòa Ghana",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG195",
                        tenquocgia = "\u00A0Togo",
                        tenquocgia_daydu = "Cộng hòa Togo",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG196",
                        tenquocgia = "\u00A0Benin",
                        tenquocgia_daydu = "Cộng hòa Benin",
                    });

                    // The names contain commas. When a CSV export writes this row, the field must
                    // be quoted, or the name splits into several columns.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG197",
                        tenquocgia = "\u00A0Saint Helena, Ascension và Tristan da Cunha",
                        tenquocgia_daydu = "Saint Helena, Ascension & Tristan da Cunha",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG198",
                        tenquocgia = "\u00A0Tchad",
                        tenquocgia_daydu = "Cộng hòa Sát",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG199",
                        tenquocgia = "\u00A0Cộng hòa Trung Phi",
                        tenquocgia_daydu = "Cộng hòa Trung Phi",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG200",
                        tenquocgia = "\u00A0Cameroon",
                        tenquocgia_daydu = "Cộng hòa Cameroon",
                    });

                    // A substring search for "Congo" returns this row and QG202. An exact
                    // comparison after trimming tells them apart, because one name contains the
                    // other.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG201",
                        tenquocgia = "\u00A0Cộng hòa Dân chủ Congo",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Congo",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG202",
                        tenquocgia = "\u00A0Cộng hòa Congo",
                        tenquocgia_daydu = "Cộng hòa Congo",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG203",
                        tenquocgia = "\u00A0Gabon",
                        tenquocgia_daydu = "Cộng hòa Gabon",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG204",
                        tenquocgia = "\u00A0Guinea Xích Đạo",
                        tenquocgia_daydu = "Cộng hòa Guinea Xích Đạo",
                    });

                    // The short name contains "ã" and "é". Like the other accented Latin names, an
                    // ordinal match depends on both sides using the same normalization form.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG205",
                        tenquocgia = "\u00A0São Tomé và Princípe",
                        tenquocgia_daydu = "Cộng hòa Dân chủ São Tomé & Príncipe",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG206",
                        tenquocgia = "\u00A0Angola",
                        tenquocgia_daydu = "Cộng hòa Angola",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG207",
                        tenquocgia = "\u00A0Nam Sudan",
                        tenquocgia_daydu = "Cộng hòa Nam Sudan",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG208",
                        tenquocgia = "\u00A0Ethiopia",
                        tenquocgia_daydu = "Cộng hòa Dân chủ Liên bang Ethiopia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG209",
                        tenquocgia = "\u00A0Eritrea",
                        tenquocgia_daydu = "Nhà nước Eritrea",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG210",
                        tenquocgia = "\u00A0Djibouti",
                        tenquocgia_daydu = "Cộng hòa Djibouti",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG211",
                        tenquocgia = "\u00A0Somalia",
                        tenquocgia_daydu = "Cộng hòa Liên bang Somalia",
                    });

                    // A substring search for "Somali" returns this row and QG211.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG212",
                        tenquocgia = "\u00A0Somaliland",
                        tenquocgia_daydu = "Cộng hòa Somaliland",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG213",
                        tenquocgia = "\u00A0Uganda",
                        tenquocgia_daydu = "Cộng hòa Uganda",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG214",
                        tenquocgia = "\u00A0Rwanda",
                        tenquocgia_daydu = "Cộng hòa Rwanda",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG215",
                        tenquocgia = "\u00A0Burundi",
                        tenquocgia_daydu = "Cộng hòa Burundi",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG216",
                        tenquocgia = "\u00A0Kenya",
                        tenquocgia_daydu = "Cộng hòa Kenya",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG217",
                        tenquocgia = "\u00A0Tanzania",
                        tenquocgia_daydu = "Cộng hòa Thống nhất Tanzania",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG218",
                        tenquocgia = "\u00A0Malawi",
                        tenquocgia_daydu = "Cộng hòa Malawi",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG219",
                        tenquocgia = "\u00A0Mozambique",
                        tenquocgia_daydu = "Cộng hòa Mozambique",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG220",
                        tenquocgia = "\u00A0Zambia",
                        tenquocgia_daydu = "Cộng hòa Zambia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG221",
                        tenquocgia = "\u00A0Zimbabwe",
                        tenquocgia_daydu = "Cộng hòa Zimbabwe",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG222",
                        tenquocgia = "\u00A0Madagascar",
                        tenquocgia_daydu = "Cộng hòa Madagascar",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG223",
                        tenquocgia = "\u00A0Comoros",
                        tenquocgia_daydu = "Liên bang Comoros",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG224",
                        tenquocgia = "\u00A0Seychelles",
                        tenquocgia_daydu = "Cộng hòa Seychelles",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG225",
                        tenquocgia = "\u00A0Mauritius",
                        tenquocgia_daydu = "Cộng hòa Mauritius",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG226",
                        tenquocgia = "\u00A0Réunion",
                        tenquocgia_daydu = "Đảo Réunion",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG227",
                        tenquocgia = "\u00A0Mayotte",
                        tenquocgia_daydu = "Đặc khu hành chính Mayotte",
                    });

                    // QG228 opens the Oceania block, which runs to the end of the catalogue. Here
                    // the full name equals the short name without its prefix, as it does for
                    // QG229.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG228",
                        tenquocgia = "\u00A0Australia",
                        tenquocgia_daydu = "Australia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG229",
                        tenquocgia = "\u00A0New Zealand",
                        tenquocgia_daydu = "New Zealand",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG230",
                        tenquocgia = "\u00A0Đảo Norfolk",
                        tenquocgia_daydu = "Lãnh thổ Đảo Norfolk",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG231",
                        tenquocgia = "\u00A0Đảo Christmas",
                        tenquocgia_daydu = "Lãnh thổ Đảo Christmas",
                    });

                    // The short name contains parentheses, so a regular expression built from it
                    // needs escaping, as for QG017.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG232",
                        tenquocgia = "\u00A0Quần đảo Cocos (Keeling)",
                        tenquocgia_daydu = "Lãnh thổ Quần đảo Cocos",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG233",
                        tenquocgia = "\u00A0Papua New Guinea",
                        tenquocgia_daydu = "Nhà nước Độc lập Papua New Guinea",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG234",
                        tenquocgia = "\u00A0Palau",
                        tenquocgia_daydu = "Cộng hòa Palau",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG235",
                        tenquocgia = "\u00A0Quần đảo Solomon",
                        tenquocgia_daydu = "Quần đảo Solomon",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG236",
                        tenquocgia = "\u00A0Vanuatu",
                        tenquocgia_daydu = "Cộng hòa Vanuatu",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG237",
                        tenquocgia = "\u00A0Fiji",
                        tenquocgia_daydu = "Cộng hòa Fiji",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG238",
                        tenquocgia = "\u00A0New Caledonia",
                        tenquocgia_daydu = "New Caledonia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG239",
                        tenquocgia = "\u00A0Liên bang Micronesia",
                        tenquocgia_daydu = "Liên bang Micronesia",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG240",
                        tenquocgia = "\u00A0Kiribati",
                        tenquocgia_daydu = "Cộng hòa Kiribati",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG241",
                        tenquocgia = "\u00A0Quần đảo Marshall",
                        tenquocgia_daydu = "Cộng hòa Quần đảo Marshall",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG242",
                        tenquocgia = "\u00A0Nauru",
                        tenquocgia_daydu = "Cộng hòa Nauru",
                    });

                    // This is the one full name that writes "Thịnh vượng chung" with a capital T.
                    // A case-sensitive search that finds QG144, QG147 and QG155 misses this row.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG243",
                        tenquocgia = "\u00A0Quần đảo Bắc Mariana",
                        tenquocgia_daydu = "Thịnh vượng chung Quần đảo Bắc Mariana",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG244",
                        tenquocgia = "\u00A0Guam",
                        tenquocgia_daydu = "Guam",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG245",
                        tenquocgia = "\u00A0Tuvalu",
                        tenquocgia_daydu = "Tuvalu",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG246",
                        tenquocgia = "\u00A0Tonga",
                        tenquocgia_daydu = "Vương quốc Tonga",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG247",
                        tenquocgia = "\u00A0Samoa",
                        tenquocgia_daydu = "Nhà nước Độc lập Samoa",
                    });

                    // A substring search for "Samoa" in short names returns this row and QG247. A
                    // search for "thuộc Mỹ" returns this row and QG145.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG248",
                        tenquocgia = "\u00A0Samoa thuộc Mỹ",
                        tenquocgia_daydu = "Samoa thuộc Hoa Kỳ",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG249",
                        tenquocgia = "\u00A0Polynesia thuộc Pháp",
                        tenquocgia_daydu = "Polynesia thuộc Pháp",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG250",
                        tenquocgia = "\u00A0Wallis và Futuna",
                        tenquocgia_daydu = "Lãnh thổ Quần đảo Wallis & Futuna",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG251",
                        tenquocgia = "\u00A0Quần đảo Cook",
                        tenquocgia_daydu = "Quần đảo Cook",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG252",
                        tenquocgia = "\u00A0Niue",
                        tenquocgia_daydu = "Niue",
                    });

                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG253",
                        tenquocgia = "\u00A0Tokelau",
                        tenquocgia_daydu = "Tokelau",
                    });

                    // Last entry: index 253 and code QG254, which makes the catalogue's Count 254.
                    // Unlike most rows, its full name joins parts with "và" rather than "&", so a
                    // split on "&" leaves it whole.
                    fListDmQuocgiaTemplate.Add(new quocgia()
                    {
                        maquocgia = "QG254",
                        tenquocgia = "\u00A0Quần đảo Pitcairn",
                        tenquocgia_daydu = "Pitcairn, Henderson, Ducie và quần đảo Oeno",
                    });

                }
                // The monitor has already been released here, because the lock covered only the if
                // statement. It guards only the one-time build, and any use of the returned shared
                // list after this point runs with no lock held.
                return fListDmQuocgiaTemplate;
            }
        }
    }
}
