using System;
using CommonUI.Node;
using SLua;

/// <summary>
/// Lets scripts hang functions on a node's touch events: Add gives back the handler it hung, which
/// Remove takes off again. Each event is a class of its own, as the scripts name them.
/// </summary>
public class MFUIEvents
{
    public class OnTouchEnd
    {
        public static Delegate Add(DisplayNode node, LuaFunction evt)
        {
            DisplayNode.TouchEndEventHandler d = sender => evt.call(sender);
            node.OnTouchEnd += d;
            return d;
        }

        public static void Remove(DisplayNode node, Delegate d)
        {
            node.OnTouchEnd -= (DisplayNode.TouchEndEventHandler)d;
        }
    }

    public class OnTouchMove
    {
        public static Delegate Add(DisplayNode node, LuaFunction evt)
        {
            DisplayNode.TouchMoveEventHandler d = sender => evt.call(sender);
            node.OnTouchMove += d;
            return d;
        }

        public static void Remove(DisplayNode node, Delegate d)
        {
            node.OnTouchMove -= (DisplayNode.TouchMoveEventHandler)d;
        }
    }

    public class OnTouchOut
    {
        public static Delegate Add(DisplayNode node, LuaFunction evt)
        {
            DisplayNode.TouchOutEventHandler d = sender => evt.call(sender);
            node.OnTouchOut += d;
            return d;
        }

        public static void Remove(DisplayNode node, Delegate d)
        {
            node.OnTouchOut -= (DisplayNode.TouchOutEventHandler)d;
        }
    }
}
