/*
 * Exposes UIScrollBase to Lua through SLua. Each static function is a Lua callback that reads its
 * arguments from the Lua stack, calls the matching member on the C# object, and pushes any result
 * back. reg builds the Lua type table: it attaches the method wrappers by name and the property
 * wrappers with their getter and setter, then creates the metatable with UICompment as the parent
 * type. Every wrapper catches .NET exceptions and turns them into Lua errors, so failures reach
 * the script as errors. reg must run while the Lua state is being set up, before any script uses
 * the type.
 */
using System;
using LuaInterface;
using SLua;
using CommonUI.UI;
/// <summary>
/// Derives from LuaObject so that checkSelf, pushValue, checkType, addMember and the other helpers
/// can be called without qualification.
/// </summary>
public class Lua_CommonUI_UI_UIScrollBase : LuaObject {
	/// <summary>
	/// The attribute lets the runtime hand this static method to native Lua code as a callback. The
	/// int it returns is the number of values pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UIScrollBase o;
			// Any arguments passed from Lua are ignored; the object is always built with the
			// parameterless constructor.
			o=new CommonUI.UI.UIScrollBase();
			// The new object is pushed as userdata, and returning 1 tells Lua there is exactly one
			// result.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The error message carries the exception's full ToString text, including the stack
			// trace. The return after this line only satisfies the compiler, since luaL_error does
			// not return normally.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetmContainer(IntPtr l) {
		try {
			// checkSelf reads stack index 1, which holds the object in a colon call such as
			// obj:GetmContainer(). A value of another type fails the cast and is reported through
			// the catch.
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.UI.UICompment ret=self.GetmContainer();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Initialize(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			self.Initialize();
			// Returning 0 means the Lua call yields no values.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetContentsRealSize(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.Gemo.Rectangle2D ret=self.GetContentsRealSize();
			pushValue(l,ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchBegin(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			// The first explicit argument of the Lua call sits at stack index 2, because index 1
			// holds self.
			checkType(l,2,out a1);
			self.TouchBegin(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchEnd(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			self.TouchEnd(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchMove(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			self.TouchMove(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int TouchOut(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.Events.MFTouch a1;
			checkType(l,2,out a1);
			self.TouchOut(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Visit(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.Display.Graphics a1;
			// The Graphics object is passed straight through to Visit; this wrapper does no
			// rendering work itself.
			checkType(l,2,out a1);
			self.Visit(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopScroll(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			self.StopScroll();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddChild(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.Node.DisplayNode a1;
			checkType(l,2,out a1);
			self.AddChild(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			self.Dispose();
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetScrollPosition(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			CommonUI.UI.UIScrollBase.ScrollPosition ret=self.GetScrollPosition();
			// The enum is pushed as a plain integer, so Lua code compares it against the numbers
			// in the ScrollPosition enum table that the companion class registers.
			pushEnum(l,(int)ret);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CHANGE_TO_NEXT_PAGE_FACTOR(IntPtr l) {
		try {
			// No self is read, so this works as a static member. The value is a literal, so Lua
			// keeps reading 0.3 even if the C# member changes, until this line is changed as well.
			pushValue(l,0.3f);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnMove(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			UIScrollBase.UIEventHandler v;
			// checkDelegate reads the Lua value at index 2 and returns an operation code: 0
			// replaces the handler list, 1 adds with +=, and 2 removes with -=. Any other code
			// leaves the event unchanged.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Assigning with code 0 drops every handler added earlier, including handlers attached
			// from C#.
			if(op==0) self.OnMove=v;
			else if(op==1) self.OnMove+=v;
			else if(op==2) self.OnMove-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnStop(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			UIScrollBase.UIEventHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnStop=v;
			else if(op==1) self.OnStop+=v;
			else if(op==2) self.OnStop-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnStart(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			UIScrollBase.UIEventHandler v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnStart=v;
			else if(op==1) self.OnStart+=v;
			else if(op==2) self.OnStart-=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScrollMaxTime(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			float v;
			// The Lua number is converted to a float with no range check here, so zero or a
			// negative value goes straight to the property.
			checkType(l,2,out v);
			self.ScrollMaxTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ScrollMinTime(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ScrollMinTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AutoElasticityValue(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.AutoElasticityValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnablePage(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			// The bool is pushed as a Lua boolean, not as a number.
			pushValue(l,self.EnablePage);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EnablePage(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.EnablePage=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PageIndex(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			// PageIndex can only be read from Lua, because reg registers it with no setter.
			pushValue(l,self.PageIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnableElasticity(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			pushValue(l,self.EnableElasticity);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EnableElasticity(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.EnableElasticity=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ContentWidth(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			// ContentWidth and ContentHeight are plain float reads and writes here; any effect on
			// the scroll layout happens inside the UIScrollBase property.
			pushValue(l,self.ContentWidth);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ContentWidth(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ContentWidth=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ContentHeight(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			pushValue(l,self.ContentHeight);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ContentHeight(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.ContentHeight=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnableScrollV(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			pushValue(l,self.EnableScrollV);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EnableScrollV(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.EnableScrollV=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EnableScrollH(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			pushValue(l,self.EnableScrollH);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EnableScrollH(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			bool v;
			checkType(l,2,out v);
			self.EnableScrollH=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BorderSize(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			pushValue(l,self.BorderSize);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BorderSize(IntPtr l) {
		try {
			UIScrollBase self=(UIScrollBase)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.BorderSize=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable must come first, because every addMember writes into the table it leaves on the
	/// stack. createTypeMetatable must come last, because it builds the metatable from that filled
	/// table.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CommonUI.UI.UIScrollBase");
		// Method wrappers registered by delegate alone take the C# method name as their Lua name.
		addMember(l,GetmContainer);
		addMember(l,Initialize);
		addMember(l,GetContentsRealSize);
		addMember(l,TouchBegin);
		addMember(l,TouchEnd);
		addMember(l,TouchMove);
		addMember(l,TouchOut);
		addMember(l,Visit);
		addMember(l,StopScroll);
		addMember(l,AddChild);
		addMember(l,Dispose);
		addMember(l,GetScrollPosition);
		// The false flag registers this as a static member, read as
		// UIScrollBase.CHANGE_TO_NEXT_PAGE_FACTOR. The null setter makes it read-only.
		addMember(l,"CHANGE_TO_NEXT_PAGE_FACTOR",get_CHANGE_TO_NEXT_PAGE_FACTOR,null,false);
		// The null getter means these events can be assigned from Lua but not read. ScrollMaxTime,
		// ScrollMinTime and AutoElasticityValue below are write-only in the same way.
		addMember(l,"OnMove",null,set_OnMove,true);
		addMember(l,"OnStop",null,set_OnStop,true);
		addMember(l,"OnStart",null,set_OnStart,true);
		addMember(l,"ScrollMaxTime",null,set_ScrollMaxTime,true);
		addMember(l,"ScrollMinTime",null,set_ScrollMinTime,true);
		addMember(l,"AutoElasticityValue",null,set_AutoElasticityValue,true);
		addMember(l,"EnablePage",get_EnablePage,set_EnablePage,true);
		addMember(l,"PageIndex",get_PageIndex,null,true);
		addMember(l,"EnableElasticity",get_EnableElasticity,set_EnableElasticity,true);
		addMember(l,"ContentWidth",get_ContentWidth,set_ContentWidth,true);
		addMember(l,"ContentHeight",get_ContentHeight,set_ContentHeight,true);
		addMember(l,"EnableScrollV",get_EnableScrollV,set_EnableScrollV,true);
		addMember(l,"EnableScrollH",get_EnableScrollH,set_EnableScrollH,true);
		addMember(l,"BorderSize",get_BorderSize,set_BorderSize,true);
		// The constructor wrapper lets Lua create instances by calling the type. Naming UICompment
		// as the parent lets any member not found here fall back to UICompment's Lua table, so
		// that type must be registered too.
		createTypeMetatable(l,constructor, typeof(CommonUI.UI.UIScrollBase),typeof(CommonUI.UI.UICompment));
	}
}
