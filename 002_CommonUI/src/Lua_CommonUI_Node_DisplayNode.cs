/*
 * Exposes CommonUI.Node.DisplayNode to Lua scripts through SLua. Each static wrapper reads its
 * arguments from the Lua stack with checkSelf and checkType, calls the matching DisplayNode
 * member, pushes any result with pushValue, and returns how many values it pushed. reg builds the
 * Lua-side type in a fixed order: it opens the type table, adds every method, property and event
 * accessor, and then creates the metatable that carries the constructor. reg must run on a Lua
 * state before scripts can reach these members by name. RemoveChild and the four coordinate
 * converters pick a C# overload by testing argument types at run time, and every wrapper turns
 * managed exceptions into Lua errors.
 */
using System;
using LuaInterface;
using SLua;
/// <summary>
/// The class holds no instance state and no fields. Its members are static functions with the
/// LuaCSFunction shape, taking the raw Lua state pointer, plus the reg method that registers them.
/// </summary>
public class Lua_CommonUI_Node_DisplayNode : LuaObject {

	// constructor
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		// Every wrapper in this class puts its whole body in try/catch, so a managed exception
		// becomes a Lua error and does not unwind into the native Lua caller that invoked the
		// callback.
		try {

			string ___name;
			// The name is read from index 2, not 1, because the constructor is installed as the
			// call handler of the type table, and that table occupies index 1 when a script writes
			// DisplayNode(name).
			checkType(l,2,out ___name);
			var ret=new CommonUI.Node.DisplayNode(___name);
			// The new node is handed to Lua as a userdata. Returning 1 tells Lua that one result
			// sits on top of the stack.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			// e.ToString() includes the exception type and the managed stack trace, so the Lua
			// error message carries the full C# detail rather than only the message text.
			LuaDLL.luaL_error(l, e.ToString());
			// This return value matters only if luaL_error comes back to managed code. The error
			// call is what reports the failure to Lua.
			return 0;
		}
	}


	// function ContainsChild
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ContainsChild(IntPtr l) {
		try {
			// checkSelf reads the receiver at index 1, which a script fills when it uses colon
			// syntax (node:ContainsChild(c)). If that value is not a DisplayNode, the cast throws
			// InvalidCastException, and the catch block reports it as a Lua error.
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode ___child;
			// The child being tested comes from index 2. What a nil or foreign node yields is
			// decided inside DisplayNode.ContainsChild.
			checkType(l,2,out ___child);
			var ret=self.ContainsChild(___child);
			// The boolean answer is pushed as a Lua boolean, and the single result is reported by
			// returning 1.
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function AddChild
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChild(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode ___child;
			checkType(l,2,out ___child);
			self.AddChild(___child);
			// AddChild returns nothing, so nothing is pushed and the function reports zero
			// results.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function AddChildAt
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChildAt(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode ___child;
			checkType(l,2,out ___child);
			int ___index;
			// The insertion index is read from index 3 as a C# int. Any range checking against the
			// current child count happens inside DisplayNode.AddChildAt.
			checkType(l,3,out ___index);
			self.AddChildAt(___child,___index);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function SetChildIndex
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetChildIndex(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode ___child;
			checkType(l,2,out ___child);
			int ___index;
			checkType(l,3,out ___index);
			// The same child and index layout as AddChildAt is used here: the child at stack index
			// 2 and the target position at index 3.
			self.SetChildIndex(___child,___index);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function GetChildIndex
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChildIndex(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode ___child;
			checkType(l,2,out ___child);
			// The position of the given child in this node's child list is pushed back to Lua as a
			// number.
			var ret=self.GetChildIndex(___child);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function RemoveChild
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveChild(IntPtr l) {
		try {
			// lua_gettop gives the total argument count including the receiver, so
			// node:RemoveChild(x, true) yields 3. matchType uses this count to compare against
			// each candidate signature.
			int count = LuaDLL.lua_gettop(l);
			// Overloads are tried in order, and the first one whose argument types match from
			// index 2 onward wins. For example, node:RemoveChild("ok", true) has a string at index
			// 2 and takes this by-name branch, while node:RemoveChild(childNode, false) falls to
			// the next test.
			if (matchType(l,count,2,typeof(string),typeof(bool))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				string ___name;
				checkType(l,2,out ___name);
				bool ___dispose;
				checkType(l,3,out ___dispose);
				// This branch removes a child identified by its name string. The flag at index 3
				// is passed through as the dispose argument.
				self.RemoveChild(___name,___dispose);
				return 0;
			}
			else if(matchType(l,count,2,typeof(CommonUI.Node.DisplayNode),typeof(bool))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Node.DisplayNode ___child;
				checkType(l,2,out ___child);
				bool ___dispose;
				checkType(l,3,out ___dispose);
				self.RemoveChild(___child,___dispose);
				return 0;
			}
			// This line is reached when the arguments fit neither overload, for example a number
			// at index 2. The caller then gets a Lua error instead of a silent no-op.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function RemoveChildAt
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveChildAt(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			int ___index;
			// This method removes by position rather than by reference. The position is read at
			// index 2 and the dispose flag at index 3.
			checkType(l,2,out ___index);
			bool ___dispose;
			checkType(l,3,out ___dispose);
			self.RemoveChildAt(___index,___dispose);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function RemoveChildren
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			int ___beginIndex;
			// RemoveChildren takes three arguments after the receiver, in this order: begin index
			// at 2, end index at 3 and dispose flag at 4. Whether the end bound is inclusive is
			// decided inside DisplayNode.RemoveChildren.
			checkType(l,2,out ___beginIndex);
			int ___endIndex;
			checkType(l,3,out ___endIndex);
			bool ___dispose;
			checkType(l,4,out ___dispose);
			self.RemoveChildren(___beginIndex,___endIndex,___dispose);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function RemoveAllChildren
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAllChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool ___dispose;
			// The only argument is the dispose flag at index 2, which
			// DisplayNode.RemoveAllChildren applies to every child it removes.
			checkType(l,2,out ___dispose);
			self.RemoveAllChildren(___dispose);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function RemoveFromParent
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveFromParent(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool ___dispose;
			// The node detaches itself from its own parent. The flag at index 2 is forwarded as
			// the dispose argument.
			checkType(l,2,out ___dispose);
			self.RemoveFromParent(___dispose);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function GetChildAt
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChildAt(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			int ___index;
			checkType(l,2,out ___index);
			// The child found at the given position is pushed as a userdata, or as nil if the C#
			// call returns null.
			var ret=self.GetChildAt(___index);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function GetChildren
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// The returned collection is pushed exactly as DisplayNode.GetChildren returns it.
			// This wrapper does not copy it or convert it to a Lua table itself.
			var ret=self.GetChildren();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function SwapChildren
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SwapChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode ___ch1;
			// The two children to swap are read from indices 2 and 3 as node references.
			// SwapChildrenAt below does the same job by position.
			checkType(l,2,out ___ch1);
			CommonUI.Node.DisplayNode ___ch2;
			checkType(l,3,out ___ch2);
			self.SwapChildren(___ch1,___ch2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function SwapChildrenAt
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SwapChildrenAt(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			int ___i1;
			// The two positions are read from indices 2 and 3 as C# ints and passed straight
			// through without any adjustment between Lua and C# numbering.
			checkType(l,2,out ___i1);
			int ___i2;
			checkType(l,3,out ___i2);
			self.SwapChildrenAt(___i1,___i2);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function FindBase
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FindBase(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// FindBase takes no arguments besides the receiver, and its single result is pushed
			// for the script to use.
			var ret=self.FindBase();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function Dispose
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// Dispose is called on the receiver only. The Lua userdata still refers to the same
			// managed object after this call returns.
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function Clone
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clone(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// Clone returns a new node, which is pushed as a separate userdata from the receiver.
			var ret=self.Clone();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function FindChildByName
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int FindChildByName(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			string ___tar;
			checkType(l,2,out ___tar);
			// The search string is read from index 2. The matching node, or nil when the C# method
			// returns null, is pushed as the single result.
			var ret=self.FindChildByName(___tar);
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function HasVisibleArea
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasVisibleArea(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// This returns a boolean computed by DisplayNode.HasVisibleArea from the node's
			// current state.
			var ret=self.HasVisibleArea();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function Visit
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Visit(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Display.Graphics ___g;
			// Visit, Draw, DrawAfter and RenderDisable all take one Graphics object at index 2.
			// They let Lua call the node's rendering entry points with a Graphics instance the
			// script already holds.
			checkType(l,2,out ___g);
			self.Visit(___g);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function Draw
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Draw(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Display.Graphics ___g;
			checkType(l,2,out ___g);
			self.Draw(___g);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function DrawAfter
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DrawAfter(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Display.Graphics ___g;
			checkType(l,2,out ___g);
			self.DrawAfter(___g);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function RenderDisable
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RenderDisable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Display.Graphics ___g;
			checkType(l,2,out ___g);
			self.RenderDisable(___g);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function TouchBegin
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchBegin(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch ___e;
			// The touch wrappers (TouchBegin through LongTouch) each take one MFTouch at index 2
			// and forward it unchanged, so a script can inject touch input into a node.
			checkType(l,2,out ___e);
			self.TouchBegin(___e);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function TouchEnd
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchEnd(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch ___e;
			checkType(l,2,out ___e);
			self.TouchEnd(___e);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function TouchMove
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchMove(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch ___e;
			checkType(l,2,out ___e);
			self.TouchMove(___e);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function TouchOut
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchOut(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch ___e;
			checkType(l,2,out ___e);
			self.TouchOut(___e);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function TouchClick
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchClick(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch ___e;
			checkType(l,2,out ___e);
			self.TouchClick(___e);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function LongTouch
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LongTouch(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Events.MFTouch ___e;
			checkType(l,2,out ___e);
			self.LongTouch(___e);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function GetTouchPoint
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTouchPoint(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// GetTouchPoint and SceneGraphTreePath take no arguments and push whatever the
			// corresponding C# call returns.
			var ret=self.GetTouchPoint();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function SceneGraphTreePath
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SceneGraphTreePath(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			var ret=self.SceneGraphTreePath();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function GlobalToLocal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GlobalToLocal(IntPtr l) {
		try {
			// GlobalToLocal and the three converters after it share this dispatch: a Point2D
			// argument selects the point overload, and a Rectangle2D selects the rectangle
			// overload. The pushed result has the type the chosen overload returns.
			int count = LuaDLL.lua_gettop(l);
			// Point2D is tested before Rectangle2D. Because both overloads take exactly one
			// argument after the receiver, the argument's type alone decides which branch runs.
			if (matchType(l,count,2,typeof(CommonUI.Gemo.Point2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Point2D p;
				checkType(l,2,out p);
				var ret=self.GlobalToLocal(p);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,count,2,typeof(CommonUI.Gemo.Rectangle2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Rectangle2D rect;
				checkType(l,2,out rect);
				var ret=self.GlobalToLocal(rect);
				pushValue(l,ret);
				return 1;
			}
			// This line is reached when index 2 holds neither a Point2D nor a Rectangle2D, or when
			// the argument count does not fit either overload.
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function LocalToGlobal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalToGlobal(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			// This is the same point-or-rectangle dispatch as GlobalToLocal, converting in the
			// opposite direction through LocalToGlobal.
			if (matchType(l,count,2,typeof(CommonUI.Gemo.Point2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Point2D p;
				checkType(l,2,out p);
				var ret=self.LocalToGlobal(p);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,count,2,typeof(CommonUI.Gemo.Rectangle2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Rectangle2D rect;
				checkType(l,2,out rect);
				var ret=self.LocalToGlobal(rect);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function LocalToParent
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LocalToParent(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			// This is the same point-or-rectangle dispatch, converting through LocalToParent.
			if (matchType(l,count,2,typeof(CommonUI.Gemo.Point2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Point2D p;
				checkType(l,2,out p);
				var ret=self.LocalToParent(p);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,count,2,typeof(CommonUI.Gemo.Rectangle2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Rectangle2D rect;
				checkType(l,2,out rect);
				var ret=self.LocalToParent(rect);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function ParentToLocal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ParentToLocal(IntPtr l) {
		try {
			int count = LuaDLL.lua_gettop(l);
			// This is the same point-or-rectangle dispatch, converting through ParentToLocal.
			if (matchType(l,count,2,typeof(CommonUI.Gemo.Point2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Point2D p;
				checkType(l,2,out p);
				var ret=self.ParentToLocal(p);
				pushValue(l,ret);
				return 1;
			}
			else if(matchType(l,count,2,typeof(CommonUI.Gemo.Rectangle2D))){
				CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
				CommonUI.Gemo.Rectangle2D rect;
				checkType(l,2,out rect);
				var ret=self.ParentToLocal(rect);
				pushValue(l,ret);
				return 1;
			}
			LuaDLL.luaL_error(l, "No matched override function to call");
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function GetGlobalPoint
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetGlobalPoint(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// GetGlobalPoint takes no arguments, and its result is pushed as one value.
			var ret=self.GetGlobalPoint();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function OnShow
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnShow(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool ___b;
			// The boolean at index 2 is forwarded to OnShow as its only argument.
			checkType(l,2,out ___b);
			self.OnShow(___b);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function static GetDisplayNodeReferenceCount
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetDisplayNodeReferenceCount_s(IntPtr l) {
		try {
			// Static functions do not call checkSelf, so any arguments the script passes are
			// ignored. The wrappers are named with an _s suffix to separate them from the instance
			// methods in reg.
			var ret=CommonUI.Node.DisplayNode.GetDisplayNodeReferenceCount();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function static DumpAllDisplayNodeList
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DumpAllDisplayNodeList_s(IntPtr l) {
		try {
			// The return value of DumpAllDisplayNodeList is pushed unchanged as the single result.
			var ret=CommonUI.Node.DisplayNode.DumpAllDisplayNodeList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// function static GetReferenceList
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetReferenceList_s(IntPtr l) {
		try {
			var ret=CommonUI.Node.DisplayNode.GetReferenceList();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// property static UseQuadBatch
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UseQuadBatch(IntPtr l) {
		try {
			// The static flag is read directly from DisplayNode, so every node and every Lua
			// caller sees the same value.
			pushValue(l,CommonUI.Node.DisplayNode.UseQuadBatch);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UseQuadBatch(IntPtr l) {
		try {
			bool v;
			// The new value is read from index 2, as in the instance setters. Assigning it changes
			// the flag for the whole DisplayNode type, not for one node.
			checkType(l, 2,out v);
			CommonUI.Node.DisplayNode.UseQuadBatch=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// property static UseReferenceCheck
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_UseReferenceCheck(IntPtr l) {
		try {
			pushValue(l,CommonUI.Node.DisplayNode.UseReferenceCheck);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UseReferenceCheck(IntPtr l) {
		try {
			bool v;
			checkType(l, 2,out v);
			// Like UseQuadBatch, this assignment sets a type-wide static flag, so it affects all
			// nodes at once.
			CommonUI.Node.DisplayNode.UseReferenceCheck=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// event OnTouchClick
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchClick(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchClickEventHandler v;
			// checkDelegate reads the Lua value at index 2, produces a C# delegate of the event's
			// handler type, and returns an operation code that says how to apply it.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Operation 0 replaces every existing handler with v, 1 appends v with +=, and 2
			// removes v with -=. Any other code leaves the event unchanged, and the wrapper still
			// returns without error.
			if(op==0) self.OnTouchClick=v;
			else if(op==1) self.OnTouchClick+=v;
			else if(op==2) self.OnTouchClick-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// event OnTouchBegin
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchBegin(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchBeginEventHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// This is the same replace, append or remove handling as OnTouchClick, applied to
			// OnTouchBegin with its own handler type.
			if(op==0) self.OnTouchBegin=v;
			else if(op==1) self.OnTouchBegin+=v;
			else if(op==2) self.OnTouchBegin-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// event OnTouchEnd
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchEnd(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchEndEventHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnTouchEnd=v;
			else if(op==1) self.OnTouchEnd+=v;
			else if(op==2) self.OnTouchEnd-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// event OnTouchMove
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchMove(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchMoveEventHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// The same three operation codes apply here, with TouchMoveEventHandler as the
			// delegate type.
			if(op==0) self.OnTouchMove=v;
			else if(op==1) self.OnTouchMove+=v;
			else if(op==2) self.OnTouchMove-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// event OnTouchOut
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnTouchOut(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.TouchOutEventHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnTouchOut=v;
			else if(op==1) self.OnTouchOut+=v;
			else if(op==2) self.OnTouchOut-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// event OnLongTouch
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnLongTouch(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Node.DisplayNode.LongTouchEventHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// The same three operation codes apply here. Removal with op 2 only has an effect if
			// checkDelegate produces a delegate equal to one already subscribed.
			if(op==0) self.OnLongTouch=v;
			else if(op==1) self.OnLongTouch+=v;
			else if(op==2) self.OnLongTouch-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field X
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_X(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// Field getters read from the receiver at index 1 and push the current value. The
			// setters below take the new value from index 2.
			pushValue(l,self.X);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_X(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			// Lua numbers arrive through checkType as C# floats for X, Y, the scales,
			// LongTouchTime and Alpha.
			checkType(l, 2,out v);
			self.X=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Y
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Y(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Y);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Y(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			checkType(l, 2,out v);
			self.Y=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field ScaleX
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleX(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.ScaleX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleX(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			checkType(l, 2,out v);
			// The value is stored exactly as received from Lua. Any limits on the scale are left
			// to DisplayNode itself.
			self.ScaleX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field ScaleY
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScaleY(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.ScaleY);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScaleY(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			checkType(l, 2,out v);
			self.ScaleY=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Visible
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Visible(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Visible);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Visible(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l, 2,out v);
			// This and the other boolean setters convert the Lua value at index 2 to a C# bool
			// before assigning it.
			self.Visible=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Disable
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Disable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Disable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Disable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l, 2,out v);
			self.Disable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field TouchStopHere
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TouchStopHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.TouchStopHere);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TouchStopHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l, 2,out v);
			self.TouchStopHere=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field TouchPassHere
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TouchPassHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.TouchPassHere);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TouchPassHere(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l, 2,out v);
			self.TouchPassHere=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Enable
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Enable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Enable);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Enable(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l, 2,out v);
			self.Enable=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field EnableChildren
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnableChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.EnableChildren);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EnableChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l, 2,out v);
			self.EnableChildren=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field IsDispose
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsDispose(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// IsDispose has only a getter here, and reg registers it with a null setter, so a Lua
			// assignment to it has no C# setter to reach.
			pushValue(l,self.IsDispose);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Name
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Name(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Name(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			string v;
			checkType(l, 2,out v);
			// The string at index 2 replaces the node's name. FindChildByName and the by-name
			// RemoveChild overload search by this name.
			self.Name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field NumChildren
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NumChildren(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// NumChildren is exposed read-only. Scripts change the child count only through the
			// add and remove methods above.
			pushValue(l,self.NumChildren);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field ScrollRect
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ScrollRect(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.ScrollRect);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScrollRect(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Gemo.Rectangle2D v;
			// A Rectangle2D userdata is read from index 2, and the same value type is used by the
			// Bounds setter below.
			checkType(l,2,out v);
			self.ScrollRect=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Bounds
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Bounds(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Bounds);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Bounds(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			CommonUI.Gemo.Rectangle2D v;
			checkType(l,2,out v);
			self.Bounds=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field LongTouchTime
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LongTouchTime(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.LongTouchTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LongTouchTime(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			checkType(l, 2,out v);
			self.LongTouchTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field PopUp
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PopUp(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.PopUp);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PopUp(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			bool v;
			checkType(l, 2,out v);
			self.PopUp=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Alpha
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Alpha(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			pushValue(l,self.Alpha);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Alpha(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			float v;
			checkType(l, 2,out v);
			// The float from index 2 is assigned to Alpha unchanged, without any clamping in this
			// wrapper.
			self.Alpha=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	// field Parent
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Parent(IntPtr l) {
		try {
			CommonUI.Node.DisplayNode self=(CommonUI.Node.DisplayNode)checkSelf(l);
			// Parent is read-only from Lua. A script re-parents a node with AddChild or
			// RemoveFromParent instead of by assignment.
			pushValue(l,self.Parent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}


	/// <summary>
	/// reg must be called with the Lua state that scripts run in. Until it has run, none of the
	/// names below resolve on CommonUI.Node.DisplayNode.
	/// </summary>
	static public void reg(IntPtr l) {
		// This step must come first, because it opens the type table under the full C# type name,
		// and the addMember calls that follow add their entries to that table.
		getTypeTable(l,"CommonUI.Node.DisplayNode");
		// Method wrappers are registered under their own C# method names, so a script calls
		// node:ContainsChild(child) with the same spelling as the C# API.
		addMember(l,ContainsChild);
		addMember(l,AddChild);
		addMember(l,AddChildAt);
		addMember(l,SetChildIndex);
		addMember(l,GetChildIndex);
		addMember(l,RemoveChild);
		addMember(l,RemoveChildAt);
		addMember(l,RemoveChildren);
		addMember(l,RemoveAllChildren);
		addMember(l,RemoveFromParent);
		addMember(l,GetChildAt);
		addMember(l,GetChildren);
		addMember(l,SwapChildren);
		addMember(l,SwapChildrenAt);
		addMember(l,FindBase);
		addMember(l,Dispose);
		addMember(l,Clone);
		addMember(l,FindChildByName);
		addMember(l,HasVisibleArea);
		addMember(l,Visit);
		addMember(l,Draw);
		addMember(l,DrawAfter);
		addMember(l,RenderDisable);
		addMember(l,TouchBegin);
		addMember(l,TouchEnd);
		addMember(l,TouchMove);
		addMember(l,TouchOut);
		addMember(l,TouchClick);
		addMember(l,LongTouch);
		addMember(l,GetTouchPoint);
		addMember(l,SceneGraphTreePath);
		addMember(l,GlobalToLocal);
		addMember(l,LocalToGlobal);
		addMember(l,LocalToParent);
		addMember(l,ParentToLocal);
		addMember(l,GetGlobalPoint);
		addMember(l,OnShow);
		// The _s wrappers are the static functions, registered alongside the instance methods and
		// called on the type rather than on a node.
		addMember(l,GetDisplayNodeReferenceCount_s);
		addMember(l,DumpAllDisplayNodeList_s);
		addMember(l,GetReferenceList_s);
		// The final false marks a static property, read and written on the type table. The true
		// passed for the fields further down marks per-node properties.
		addMember(l,"UseQuadBatch",get_UseQuadBatch,set_UseQuadBatch,false);
		addMember(l,"UseReferenceCheck",get_UseReferenceCheck,set_UseReferenceCheck,false);
		// Event entries get a null getter, so scripts can only assign to them, which goes through
		// the op-code handling in the set_ wrappers. The current handler list cannot be read back
		// from Lua.
		addMember(l,"OnTouchClick",null,set_OnTouchClick,true);
		addMember(l,"OnTouchBegin",null,set_OnTouchBegin,true);
		addMember(l,"OnTouchEnd",null,set_OnTouchEnd,true);
		addMember(l,"OnTouchMove",null,set_OnTouchMove,true);
		addMember(l,"OnTouchOut",null,set_OnTouchOut,true);
		addMember(l,"OnLongTouch",null,set_OnLongTouch,true);
		addMember(l,"X",get_X,set_X,true);
		addMember(l,"Y",get_Y,set_Y,true);
		addMember(l,"ScaleX",get_ScaleX,set_ScaleX,true);
		addMember(l,"ScaleY",get_ScaleY,set_ScaleY,true);
		addMember(l,"Visible",get_Visible,set_Visible,true);
		addMember(l,"Disable",get_Disable,set_Disable,true);
		addMember(l,"TouchStopHere",get_TouchStopHere,set_TouchStopHere,true);
		addMember(l,"TouchPassHere",get_TouchPassHere,set_TouchPassHere,true);
		addMember(l,"Enable",get_Enable,set_Enable,true);
		addMember(l,"EnableChildren",get_EnableChildren,set_EnableChildren,true);
		// A null setter makes the property read-only from Lua. IsDispose, NumChildren and Parent
		// are the three registered this way.
		addMember(l,"IsDispose",get_IsDispose,null,true);
		addMember(l,"Name",get_Name,set_Name,true);
		addMember(l,"NumChildren",get_NumChildren,null,true);
		addMember(l,"ScrollRect",get_ScrollRect,set_ScrollRect,true);
		addMember(l,"Bounds",get_Bounds,set_Bounds,true);
		addMember(l,"LongTouchTime",get_LongTouchTime,set_LongTouchTime,true);
		addMember(l,"PopUp",get_PopUp,set_PopUp,true);
		addMember(l,"Alpha",get_Alpha,set_Alpha,true);
		addMember(l,"Parent",get_Parent,null,true);
		// This step must come last, because it closes the table built above into a metatable bound
		// to the DisplayNode type and installs constructor as the function that runs when a script
		// calls the type.
		createTypeMetatable(l,constructor, typeof(CommonUI.Node.DisplayNode));
	}
}
