/*
 * Holds one row of a numeric(4,0) id, a varchar(20) chucnang_ and a varchar(255) diengiai.
 */
using System.ComponentModel;
using  PELBETOR.Entity;

namespace PELBETOR.Entity.current
{
	[Category("current")] public	class chucnang 
    {
        public chucnang()
        {

		}

        [System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)")]          public decimal id { get; set; }
        /// <summary>
        /// The trailing underscore is needed because C# forbids a member with the same name as its
        /// enclosing class, chucnang.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)")]          public string chucnang_ { get; set; }
        [System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)")]          public string diengiai { get; set; }
    }
}
