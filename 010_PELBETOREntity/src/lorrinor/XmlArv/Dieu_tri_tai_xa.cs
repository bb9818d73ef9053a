/*
 * Maps an element with no children, so it serializes empty.
 */
namespace PELBETOR.Entity.Lorrinor.XmlArv
{
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "dieu_tri_tai_xa")]
    public class Dieu_tri_tai_xa
    {
    }
}
