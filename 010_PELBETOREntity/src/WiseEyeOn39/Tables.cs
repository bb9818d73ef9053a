using System.ComponentModel;

namespace PELBETOR.Entity.WiseEyeOn39
{
    // Tables of the attendance database that currentObj lists; no job reads their columns.
    [Category("public")]
    public class RelationDept
    {
    }
    /// <summary>
    /// Every class in this file carries Category "public". A class added without it falls outside
    /// that group.
    /// </summary>
    [Category("public")]
    public class RosePrivileges
    {
    }
    [Category("public")]
    public class Roses
    {
    }
    [Category("public")]
    public class Schedule
    {
    }
    [Category("public")]
    public class SelectedDate
    {
    }
    [Category("public")]
    public class Shifts
    {
    }
    [Category("public")]
    public class Skills
    {
    }
    [Category("public")]
    public class SymReport
    {
    }
    [Category("public")]
    public class Template
    {
    }
    [Category("public")]
    public class Title
    {
    }
    [Category("public")]
    public class Towns
    {
    }
    [Category("public")]
    public class UserAccount
    {
    }
    [Category("public")]
    public class UserInfo
    {
    }
    [Category("public")]
    public class UserTempSch
    {
    }
    [Category("public")]
    public class UserUploadLogs
    {
    }
    [Category("public")]
    public class WebPort
    {
    }
    [Category("public")]
    public class Weekend
    {
    }
    [Category("public")]
    public class WSchedules
    {
    }
    [Category("public")]
    public class YSchedules
    {
    }
}
