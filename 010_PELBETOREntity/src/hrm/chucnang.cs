/*
 * Plain property bag with four strings. chucnang_ has a trailing underscore because C# forbids a
 * member named like its enclosing class.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hrm
{
	[Category("hrm")]
	public class chucnang
    {
		public chucnang() {}
		[Display(GroupName = "varchar (20)")] public string chucnang_ { get; set; }	
		[Display(GroupName = "varchar (255)")] public string diengiai { get; set; }	
		[Display(GroupName = "varchar (20)")] public string menucha { get; set; }	
		[Display(GroupName = "varchar (255)")] public string tenmenucha { get; set; }	
	}
}
