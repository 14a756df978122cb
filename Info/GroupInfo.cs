/*
 * A named, sortable group of items; itemCount is stored apart from the items list, not computed
 * from it.
 */
using System.Collections.Generic;

namespace Info
{
    public class GroupInfo
    {
        public string id = "";
        public string name = "";
        public string previewImgName = "";
        public int sortOrder;
        public int itemCount;
        public List<ItemInfo> items = new List<ItemInfo>();
    }
}
