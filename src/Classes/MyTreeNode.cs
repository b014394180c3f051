using System.Windows.Forms;
using System.Xml;

namespace TelreNor.Classes
{
    /// <summary>
    /// Knoten des Baums: Person, Kategorie oder Vertrag mit seinem Panel und seinen Daten.
    /// </summary>
    public class MyTreeNode : TreeNode
    {
        // null, solange das Panel noch nicht angezeigt wurde
        public UserControl Uc { get; set; }
        public bool isCategoryNode { get; set; }
        public MyEnums.EnumCategoryType CategoryType { get; set; }
        public MyEnums.EnumItemType ItemType { get; set; }
        public string DatabaseId { get; set; }
        public XmlNode XmlNode { get; set; }
    }
}
