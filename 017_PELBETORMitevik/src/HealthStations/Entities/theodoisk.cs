/*
 * Holds one patient's fourteen-day log of readings in schema f0phatsinh: for each day a morning
 * column n<day>_sang and an afternoon column n<day>_chieu, 28 in all, plus id. Every mapped column
 * is a string limited to 20 characters by its PELBETORAttribute and starts as "", so readings are
 * kept as typed text and a new object holds no nulls. Unlike the other entities here, no column is
 * flagged IsPrimaryKey, and there is no Display or StringLength metadata, so DataAnnotations
 * validation sets no length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using PELBETOR.Common;


namespace PELBETOR.Mitevik.F0.Entities
{
    [Category("f0phatsinh"), PELBETORAttributeOfClass(SchemaName = "f0phatsinh")]
    public partial class theodoisk
    {
        /// <summary>
        /// Does nothing itself; the property initializers run before its body, so every column is
        /// already "" once construction ends.
        /// </summary>
        public theodoisk()
        {
        }

        /// <summary>
        /// Oid has no PELBETORAttribute, unlike every reading column below.
        /// </summary>
        public Int64 Oid { get; set; }

        /// <summary>
        /// Same type, length and label as dmbenhnhan.id, but without that class's IsPrimaryKey flag
        /// or its matramyte partner, so the station is not part of this row.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Mã số bệnh nhân", character_maximum_length_option = 20)]
        public String id { get; set; }="";

        /// <summary>
        /// Readings are free text: a value such as 12.5 is kept as the string "12.5", so any
        /// numeric comparison needs parsing first, and an unfilled slot holds "".
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 1 (sáng)", character_maximum_length_option = 20)]
        public String n1_sang { get; set; }="";

        /// <summary>
        /// A day's morning and afternoon share the day number, so day 1 afternoon is n1_chieu.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 1 (chiều)", character_maximum_length_option = 20)]
        public String n1_chieu { get; set; }="";

        /// <summary>
        /// From day 2 on the pattern repeats unchanged: every column keeps IsEmpty = true,
        /// IsPrimaryKey = false and length 20.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 2 (sáng)", character_maximum_length_option = 20)]
        public String n2_sang { get; set; }="";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 2 (chiều)", character_maximum_length_option = 20)]
        public String n2_chieu { get; set; }="";

        /// <summary>
        /// Each day adds exactly two columns, so day d's morning column is reading 2d − 1; for day
        /// 3 that is the 5th.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 3 (sáng)", character_maximum_length_option = 20)]
        public String n3_sang { get; set; }="";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 3 (chiều)", character_maximum_length_option = 20)]
        public String n3_chieu { get; set; }="";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 4 (sáng)", character_maximum_length_option = 20)]
        public String n4_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 4 (chiều)", character_maximum_length_option = 20)]
        public String n4_chieu { get; set; } = "";

        /// <summary>
        /// By the same count, day 5 morning is reading 9 (2 × 5 − 1).
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 5 (sáng)", character_maximum_length_option = 20)]
        public String n5_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 5 (chiều)", character_maximum_length_option = 20)]
        public String n5_chieu { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 6 (sáng)", character_maximum_length_option = 20)]
        public String n6_sang { get; set; }="";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 6 (chiều)", character_maximum_length_option = 20)]
        public String n6_chieu { get; set; }="";

        /// <summary>
        /// Day 7 closes the first week: fourteen columns from n1_sang through n7_chieu.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 7 (sáng)", character_maximum_length_option = 20)]
        public String n7_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 7 (chiều)", character_maximum_length_option = 20)]
        public String n7_chieu { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 8 (sáng)", character_maximum_length_option = 20)]
        public String n8_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 8 (chiều)", character_maximum_length_option = 20)]
        public String n8_chieu { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 9 (sáng)", character_maximum_length_option = 20)]
        public String n9_sang { get; set; }="";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 9 (chiều)", character_maximum_length_option = 20)]
        public String n9_chieu { get; set; } = "";

        /// <summary>
        /// The names have no zero padding, so sorting them as text puts n10_sang before n2_sang;
        /// ordering by day needs the parsed number.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 10 (sáng)", character_maximum_length_option = 20)]
        public String n10_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 10 (chiều)", character_maximum_length_option = 20)]
        public String n10_chieu { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 11 (sáng)", character_maximum_length_option = 20)]
        public String n11_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 11 (chiều)", character_maximum_length_option = 20)]
        public String n11_chieu { get; set; } = "";

        /// <summary>
        /// Day 12 morning is reading 23 (2 × 12 − 1).
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 12 (sáng)", character_maximum_length_option = 20)]
        public String n12_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 12 (chiều)", character_maximum_length_option = 20)]
        public String n12_chieu { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 13 (sáng)", character_maximum_length_option = 20)]
        public String n13_sang { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 13 (chiều)", character_maximum_length_option = 20)]
        public String n13_chieu { get; set; } = "";

        /// <summary>
        /// Day 14 is the last day; its morning column is reading 27 and n14_chieu is the 28th.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 14 (sáng)", character_maximum_length_option = 20)]
        public String n14_sang { get; set; } = "";

        /// <summary>
        /// The days are fixed properties, not a collection, so extending the log past day 14 means
        /// adding a new sang and chieu pair with the same attribute pattern.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ngày 14 (chiều)", character_maximum_length_option = 20)]
        public String n14_chieu { get; set; } = "";
    }
}
