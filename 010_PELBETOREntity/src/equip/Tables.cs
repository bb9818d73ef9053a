using System.ComponentModel;

namespace PELBETOR.Entity.equip
{
    // Tables that currentObj lists; no job reads their columns.
    [Category("equip")]
    public class capsoct
    {
    }
    /// <summary>
    /// With no properties, only the class name and its Category identify the table, so renaming a
    /// class changes the table that is listed.
    /// </summary>
    [Category("equip")]
    public class dmdkthanhtoan
    {
    }
    [Category("equip")]
    public class dmkhohang
    {
    }
    [Category("equip")]
    public class dmloaitien
    {
    }
    [Category("equip")]
    public class dmloaitsydc
    {
    }
    [Category("equip")]
    public class dmmucdohuhong
    {
    }
    [Category("equip")]
    public class dmnhapp
    {
    }
    [Category("equip")]
    public class dmnhomts
    {
    }
    [Category("equip")]
    public class dmnoimua
    {
    }
    [Category("equip")]
    public class dmquocgia
    {
    }
}
