/*
 * Stand-in for the SELBERO.BaseUI library (the maker's GUI controls): the delegate, event
 * arguments and interfaces shared by its controls and containers.
 */
using System;

using SELBERO.PF.BaseUi.UI.Container;

namespace SELBERO.BaseUI.General
{
    public delegate void Action<T1, T2>(T1 arg1, T2 arg2);
}

namespace SELBERO.BaseUI.Common
{
    public class BaseEventArgs<T> : EventArgs
    {
        public BaseEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}

namespace SELBERO.BaseUI.GenericInterface
{
    /// <summary>
    /// A control bound to variables: the container hands itself over once it has the DTM, and
    /// the control (with its child controls) registers its variables.
    /// </summary>
    public interface IBaseVariableManager
    {
        void InitializeControl(FDTBaseContainerControl container);
    }

    /// <summary>
    /// A variable control that follows the connection state (passed on to its child controls).
    /// </summary>
    public interface IBaseVariableManager2 : IBaseVariableManager
    {
        void OnConnectionStatusChange(bool connected);
    }
}
