/*
 * Stand-in for the SELBERO.DTM framework library: the print tree a DTM documents its data with.
 */
using System.Collections.Generic;

using CWBaseDefinitions;
using CWGenericBase;

namespace SELBERO.DTM.Printing
{
    /// <summary>
    /// A node of the print tree, named by a variable whose text is its label.
    /// </summary>
    public abstract class PrintNode
    {
        protected PrintNode(Tracer tracer, string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class PrintMenu : PrintNode
    {
        private readonly List<PrintNode> m_SubNodes = new List<PrintNode>();

        public PrintMenu(Tracer tracer, string name)
            : base(tracer, name)
        {
        }

        public IList<PrintNode> SubNodes
        {
            get { return m_SubNodes; }
        }

        public void AddSubNode(PrintNode node)
        {
            m_SubNodes.Add(node);
        }
    }

    /// <summary>
    /// Root of the print tree of one function.
    /// </summary>
    public class PrintRootMenu : PrintMenu
    {
        public PrintRootMenu(Tracer tracer, string name)
            : base(tracer, name)
        {
        }
    }

    /// <summary>
    /// A printed variable: its label, value (from the dataset given) and unit.
    /// </summary>
    public class PrintVariable : PrintNode
    {
        public PrintVariable(Tracer tracer, string name)
            : this(tracer, name, DATASET.DATASET_COMPONENT)
        {
        }

        public PrintVariable(Tracer tracer, string name, DATASET dataset)
            : base(tracer, name)
        {
            Dataset = dataset;
            Label = "";
        }

        /// <summary>
        /// A variable with a label text of its own (empty: the variable's) that is printed only
        /// while the variable is visible.
        /// </summary>
        public PrintVariable(Tracer tracer, string name, string label, bool onlyifvisible)
            : this(tracer, name, DATASET.DATASET_COMPONENT)
        {
            Label = label;
            OnlyIfVisible = onlyifvisible;
        }

        public DATASET Dataset { get; private set; }

        public string Label { get; private set; }

        public bool OnlyIfVisible { get; private set; }
    }
}
