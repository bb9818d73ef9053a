/*
 * Holds one record as a flat set of settable properties, each tagged with a Display attribute
 * whose GroupName gives a SQL column type text. After the mabn, makb and maba keys, two timestamps
 * and several text members come three parallel groups, s1 to s34, i1 to i34 and r1 to r34. Each
 * group has 34 one-digit numeric(1,0) decimals, 102 in all. No member computes, validates or links
 * any value, and there is no array or indexer, so callers set and read each property by name.
 */
using System;

namespace PELBETOR.Entity.current
{
    [System.ComponentModel.Category("current")]
    public class psvisinh
    {
        /// <summary>
        /// The parameterless constructor does nothing, so strings start null, decimals 0 and
        /// DateTime values DateTime.MinValue.
        /// </summary>
        public psvisinh() { }
        /// <summary>
        /// mabn, makb and maba share name and varchar (20) type text with the same members in
        /// psthutunhanphieu and qtdieutri, so copying these values between those classes meets the
        /// same length limit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string mabn {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string makb {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]
        public string maba {get; set;}
        /// <summary>
        /// ngaykcb and ngaythuchien are timestamp without time zone held as DateTime, so an unset
        /// one is DateTime.MinValue and the column type keeps no time zone.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykcb {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "timestamp without time zone")]
        public DateTime ngaythuchien {get; set;}
        /// <summary>
        /// nvthuchien holds at most 50 characters by its type text, while chungvikhuan allows 500.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (50)")]
        public string nvthuchien {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (500)")]
        public string chungvikhuan {get; set;}
        /// <summary>
        /// khac1, khac2 and khac3 each take up to 200 characters; they are separate properties
        /// rather than a list, so a fourth value has no slot.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (200)")]
        public string khac1 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (200)")]
        public string khac2 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (200)")]
        public string khac3 {get; set;}
        /// <summary>
        /// thangkt (2 characters) and namkt (4) use the same string layout as in the other classes
        /// here, and no member turns them into numbers.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (2)")]
        public string thangkt {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (4)")]
        public string namkt {get; set;}
        /// <summary>
        /// s1 opens the first 34-member group; each member is a decimal that starts at 0 in a new
        /// instance, and numeric(1,0) limits the column to one digit, -9 to 9, which the setter
        /// does not enforce.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s1 {get; set;}
        /// <summary>
        /// s2 through s33 repeat s1's pattern exactly, so only the trailing number tells them
        /// apart.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s2 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s3 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s4 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s5 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s6 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s7 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s8 {get; set;}
        /// <summary>
        /// Each s member is declared separately with its own attribute, so adding or removing one
        /// changes the count of 34 that the i and r groups match.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s9 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s10 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s11 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s12 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s13 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s14 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s15 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s16 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s17 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s18 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s19 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s20 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s21 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s22 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s23 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s24 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s25 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s26 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s27 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s28 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s29 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s30 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s31 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s32 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s33 {get; set;}
        /// <summary>
        /// s34 closes the first group; its number matches i34 and r34, the last members of the
        /// other two groups.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal s34 {get; set;}
        /// <summary>
        /// i1 opens the second group with the same numeric(1,0) type text and default 0 as the s
        /// members, and i1 through i34 line up by number with s1 through s34.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i1 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i2 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i3 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i4 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i5 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i6 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i7 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i8 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i9 {get; set;}
        /// <summary>
        /// A value of 10 assigned to i10, or to any other member of the three groups, fits the
        /// decimal property but exceeds the one-digit column type.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i10 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i11 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i12 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i13 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i14 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i15 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i16 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i17 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i18 {get; set;}
        /// <summary>
        /// Like every decimal here, i19 has no nullable form, so a caller that never sets it leaves
        /// 0 in place.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i19 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i20 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i21 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i22 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i23 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i24 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i25 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i26 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i27 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i28 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i29 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i30 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i31 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i32 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i33 {get; set;}
        /// <summary>
        /// i34 ends the second group at the same count of 34.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal i34 {get; set;}
        /// <summary>
        /// r1 opens the third group, again 34 one-digit decimals numbered like s and i; r5 shares
        /// its number with s5 and i5, but no code here ties them together.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r1 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r2 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r3 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r4 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r5 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r6 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r7 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r8 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r9 {get; set;}
        /// <summary>
        /// None of the members in any group is read-only, so each can be changed after the object
        /// is created.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r10 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r11 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r12 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r13 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r14 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r15 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r16 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r17 {get; set;}
        /// <summary>
        /// Because all r members default to 0, a psvisinh object cannot tell an r value set to 0
        /// from one never set, and the same holds for the s and i groups.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r18 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r19 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r20 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r21 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r22 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r23 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r24 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r25 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r26 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r27 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r28 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r29 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r30 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r31 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r32 {get; set;}
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r33 {get; set;}
        /// <summary>
        /// Every s, i and r member carries its own Display attribute with the same numeric(1,0)
        /// text, so changing the type of one group means editing each of its 34 attributes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)")]
        public decimal r34 {get; set;}
    }
}
