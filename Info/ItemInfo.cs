/*
 * One item in a group: identity, name, preview image name, sort order, price and deadline text.
 */
namespace Info
{
    public class ItemInfo
    {
        public string id = "";
        public string name = "";
        public string previewImgName = "";
        public int sortOrder;
        public int price;
        public string deadLine = "";
    }
}
