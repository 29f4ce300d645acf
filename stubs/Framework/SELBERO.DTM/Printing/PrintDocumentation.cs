/*
 * Stand-in for the SELBERO.DTM framework library: the text documentation of a print tree.
 */
using System.Collections.Generic;
using System.Text;

using CWBaseDefinitions;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.DataItems;

namespace SELBERO.DTM.Printing
{
    public static class PrintDocumentation
    {
        public static PrintRootMenu FindRoot(BaseBo bo, string name)
        {
            foreach (PrintRootMenu root in bo.PrintMenus)
            {
                if (root.Name == name)
                {
                    return root;
                }
            }
            return null;
        }

        /// <summary>
        /// One line per node, indented by depth: menus by their label, variables as
        /// "label: value unit" with the value of the node's dataset (enum values by their text).
        /// </summary>
        public static string Build(BaseBo bo, PrintRootMenu root)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(bo.DTMModule.DtmDeviceName);
            AddNode(bo, root, 0, sb);
            return sb.ToString();
        }

        private static void AddNode(BaseBo bo, PrintNode node, int depth, StringBuilder sb)
        {
            string indent = new string(' ', depth * 2);
            PrintMenu menu = node as PrintMenu;
            if (menu != null)
            {
                sb.AppendLine(indent + bo.GetLangString(menu.Name, menu.Name));
                foreach (PrintNode sub in menu.SubNodes)
                {
                    AddNode(bo, sub, depth + 1, sb);
                }
                return;
            }
            PrintVariable variable = (PrintVariable)node;
            DataItem item = bo.GetDataItem(variable.Name);
            if (item == null || (variable.OnlyIfVisible && !item.IsVisible))
            {
                return;
            }
            object value = variable.Dataset == DATASET.Online ? item.ValueOnlineObject : item.ValueObject;
            string text = DataItem.ToInvariantString(value);
            IDictionary<int, string> enumtexts = bo.DTMModule.Resource.GetEnumTexts(item.Name);
            int number;
            if (enumtexts != null && int.TryParse(text, out number) && enumtexts.ContainsKey(number))
            {
                text = enumtexts[number];
            }
            string label = variable.Label != "" ? variable.Label : bo.GetLangString(item.Name, item.Name);
            sb.AppendLine(indent + label + ": " + text + (item.Unit != "" ? " " + item.Unit : ""));
        }
    }
}
