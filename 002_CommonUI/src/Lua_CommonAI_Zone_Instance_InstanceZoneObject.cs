/// <summary>
/// Exposes CommonAI.Zone.Instance.InstanceZoneObject to Lua scripts through SLua. Each static
/// function receives the Lua state, reads the target object from stack slot 1 and any arguments
/// from slot 2 onward, calls the member of the same name, and pushes any result back. The integer
/// each function returns is the count of values it pushed: one for getters and value-returning
/// methods, none for setters and calls whose result is dropped. Every function catches .NET
/// exceptions and reports their text as a Lua error. reg publishes all of these as members of the
/// type's Lua table and names GameObject as the parent type.
/// </summary>
public class Lua_CommonAI_Zone_Instance_InstanceZoneObject : SLua.LuaObject {

    /// <summary>
    /// Forwards the Lua boolean in slot 2 to Pause on the object in slot 1 and pushes nothing, so
    /// the Lua call yields no values. The MonoPInvokeCallback attribute, repeated on every function
    /// here, lets native Lua code call the method through a function pointer on ahead-of-time
    /// compiled platforms.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int Pause(System.IntPtr l) {
        try {
            // checkSelf fetches the receiver in slot 1, which is the object before the colon in a
            // Lua call such as obj:Pause(true). If that object is of another type, the cast throws
            // InvalidCastException, and the catch below turns it into a Lua error.
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            bool a1;
            // Lua stack slots are 1-based and slot 1 holds the receiver, so the first real
            // argument is always read from slot 2 and each later one from the next slot.
            SLua.LuaObject.checkType(l, 2, out a1);
            self.Pause(a1);
            return 0;
        }
        catch (System.Exception e) {
            // ToString includes the exception type, message and stack trace, so the Lua error
            // shows where the failure happened inside the wrapped call. The same catch shape ends
            // every function in this class.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Reads two floats from slots 2 and 3 and passes them to faceTo in the same order. For
    /// example, obj:faceTo(3, 4) arrives as a1 = 3 and a2 = 4. Nothing is pushed back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int faceTo(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            self.faceTo(a1, a2);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Reads two floats and then a boolean from slots 2 to 4, matching setPos(float, float, bool).
    /// obj:setPos(10, 20, true) becomes setPos(10, 20, true), and no value is returned to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int setPos(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            bool a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            self.setPos(a1, a2, a3);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Needs only the receiver on the stack. It pushes the SyncUnitInfo returned by GenSyncInfo as
    /// the single Lua result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int GenSyncInfo(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            CommonAI.ZoneClient.SyncUnitInfo a1 = self.GenSyncInfo();
            SLua.LuaObject.pushValue(l, a1);
            // The returned count must match the single pushValue above. A larger or smaller count
            // would make Lua take the wrong stack slots as the call's results.
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Argument order is float, float, int from slots 2 to 4, matching flyTo. Changing the order of
    /// the checkType calls would bind the integer slot to a float parameter. The call's result, if
    /// any, is not pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int flyTo(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            int a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            self.flyTo(a1, a2, a3);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads three floats from slots 2 to 4 and an integer from slot 5, then pushes the boolean
    /// that flyToTarget returns. A Lua caller therefore gets exactly one value: true or false.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int flyToTarget(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            float a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            int a4;
            SLua.LuaObject.checkType(l, 5, out a4);
            bool a5 = self.flyToTarget(a1, a2, a3, a4);
            SLua.LuaObject.pushValue(l, a5);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Takes the widest argument list in this class: four floats from slots 2 to 5 and an integer
    /// from slot 6, all passed in order to flyToTargetTunning. Nothing is pushed back to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int flyToTargetTunning(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            float a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            float a4;
            SLua.LuaObject.checkType(l, 5, out a4);
            int a5;
            SLua.LuaObject.checkType(l, 6, out a5);
            self.flyToTargetTunning(a1, a2, a3, a4, a5);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads float, float, int and bool from slots 2 to 5, in the order jumpTo declares them. It
    /// returns no values to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int jumpTo(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            int a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            bool a4;
            SLua.LuaObject.checkType(l, 5, out a4);
            self.jumpTo(a1, a2, a3, a4);
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// moveBlockTo has two overloads, so this wrapper picks one by the total stack height. That
    /// height counts the receiver as well as the arguments. Both branches push one MoveBlockResult.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int moveBlockTo(System.IntPtr l) {
        try {
            // obj:moveBlockTo(5, 6, 1) leaves obj, 5, 6, 1 on the stack, so argc is 4 and the
            // (float, float, int) overload runs. obj:moveBlockTo(5, 6, 7, 1) gives argc 5 and runs
            // the (float, float, float, int) overload.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if (argc == 4) {
                CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
                float a1;
                SLua.LuaObject.checkType(l, 2, out a1);
                float a2;
                SLua.LuaObject.checkType(l, 3, out a2);
                int a3;
                SLua.LuaObject.checkType(l, 4, out a3);
                CommonAI.Zone.Helper.MoveBlockResult a4 = self.moveBlockTo(a1, a2, a3);
                SLua.LuaObject.pushValue(l, a4);
                return 1;
            }
            else if (argc == 5) {
                // Here slot 4 is read as a float, while the argc-4 branch reads it as an int. The
                // same Lua position therefore binds to different parameter types depending on how
                // many arguments were passed.
                CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
                float a1;
                SLua.LuaObject.checkType(l, 2, out a1);
                float a2;
                SLua.LuaObject.checkType(l, 3, out a2);
                float a3;
                SLua.LuaObject.checkType(l, 4, out a3);
                int a4;
                SLua.LuaObject.checkType(l, 5, out a4);
                CommonAI.Zone.Helper.MoveBlockResult a5 = self.moveBlockTo(a1, a2, a3, a4);
                SLua.LuaObject.pushValue(l, a5);
                return 1;
            }
            // Any other stack height reaches this line, such as obj:moveBlockTo(5, 6) with argc 3
            // or a call with extra arguments. Neither overload is called, and a Lua error with
            // this message is raised.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads two floats from slots 2 and 3 and pushes the MoveBlockResult that moveBlock returns,
    /// giving one Lua result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int moveBlock(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            CommonAI.Zone.Helper.MoveBlockResult a3 = self.moveBlock(a1, a2);
            SLua.LuaObject.pushValue(l, a3);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads three floats from slots 2 to 4 and an integer from slot 5, then pushes moveImpactTo's
    /// boolean result as the only Lua return value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int moveImpactTo(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            float a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            int a4;
            SLua.LuaObject.checkType(l, 5, out a4);
            bool a5 = self.moveImpactTo(a1, a2, a3, a4);
            SLua.LuaObject.pushValue(l, a5);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads float, float, int from slots 2 to 4 and pushes the boolean returned by moveImpact.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int moveImpact(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            int a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            bool a4 = self.moveImpact(a1, a2, a3);
            SLua.LuaObject.pushValue(l, a4);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads two floats from slots 2 and 3 and returns moveImpactDistance's boolean to Lua as one
    /// value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int moveImpactDistance(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            bool a3 = self.moveImpactDistance(a1, a2);
            SLua.LuaObject.pushValue(l, a3);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Accepts only the three-float-plus-int form, with no argument-count dispatch as in
    /// moveBlockTo. A call with a different argument shape still reads slots 2 to 5 as these types.
    /// The MoveBlockResult from moveBypassTo is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int moveBypassTo(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            float a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            int a4;
            SLua.LuaObject.checkType(l, 5, out a4);
            CommonAI.Zone.Helper.MoveBlockResult a5 = self.moveBypassTo(a1, a2, a3, a4);
            SLua.LuaObject.pushValue(l, a5);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads float, float, int from slots 2 to 4 and pushes the MoveBlockResult from moveBypass.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int moveBypass(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            float a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            int a3;
            SLua.LuaObject.checkType(l, 4, out a3);
            CommonAI.Zone.Helper.MoveBlockResult a4 = self.moveBypass(a1, a2, a3);
            SLua.LuaObject.pushValue(l, a4);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads the static ActiveObjectCount and never calls checkSelf, so no instance is needed in
    /// slot 1. reg registers it with the instance flag false to match.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ActiveObjectCount(System.IntPtr l) {
        try {
            SLua.LuaObject.pushValue(l, CommonAI.Zone.Instance.InstanceZoneObject.ActiveObjectCount);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes MinStepSec from the receiver. reg pairs this getter with a null setter, so Lua gets
    /// no assignment function for this property; the same holds for every property here except Z,
    /// Direction and UnitTag.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_MinStepSec(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.MinStepSec);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes whatever Templates holds on the receiver as one Lua value, with no conversion or
    /// copying done in this wrapper.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Templates(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Templates);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes the receiver's CurrentSpaceCellNode, read at the moment of the call, as a single Lua
    /// value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CurrentSpaceCellNode(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.CurrentSpaceCellNode);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ID(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.ID);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes the receiver's Parent as one Lua value. The wrapper adds nothing to how a null Parent
    /// is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Parent(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Parent);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_IsInZone(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.IsInZone);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Enable(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Enable);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// X and Y have getters only. From Lua, a position change goes through the setPos binding,
    /// while Z can be assigned directly through set_Z.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_X(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.X);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Y(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Y);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Z(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Z);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// For a Lua assignment obj.Z = 3, SLua passes the receiver in slot 1 and the assigned value 3
    /// in slot 2. This function reads that float, writes it to Z and pushes nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Z(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.Z = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Direction(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Direction);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Reads the new value for Direction from slot 2 as a float, in the same way set_Z does, and
    /// assigns it. The assignment yields no Lua result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Direction(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            float v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.Direction = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes the receiver's RandomN as a single value. No argument beyond the receiver is read.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_RandomN(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.RandomN);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_MinStep(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.MinStep);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes PassTimeMS from the receiver, read at the moment of the call.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_PassTimeMS(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.PassTimeMS);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_UnitTag(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.UnitTag);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Reads slot 2 as a string and assigns it to UnitTag. With get_UnitTag, this makes UnitTag one
    /// of only three properties Lua can both read and write.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_UnitTag(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            string v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.UnitTag = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes IsPaused, letting a script read back the state that the Pause binding sets through
    /// the object's own Pause method.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_IsPaused(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.IsPaused);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IntersectMap from the receiver as one read-only Lua value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_IntersectMap(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.IntersectMap);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes IntersectObj from the receiver. reg gives it no setter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_IntersectObj(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.IntersectObj);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Moveable(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.Moveable);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Pushes BodyBlockSize from the receiver. BodyHitSize and BodyHeight below follow the same
    /// single-value pattern.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_BodyBlockSize(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.BodyBlockSize);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_BodyHitSize(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.BodyHitSize);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_BodyHeight(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.BodyHeight);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ClientVisible(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.ClientVisible);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pushes SyncPos from the receiver, the last getter that reg registers.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_SyncPos(System.IntPtr l) {
        try {
            CommonAI.Zone.Instance.InstanceZoneObject self = (CommonAI.Zone.Instance.InstanceZoneObject)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l,self.SyncPos);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Builds the Lua type table for InstanceZoneObject. It adds the fifteen method wrappers first,
    /// then the properties as name, getter, optional setter and instance flag. SLua takes each
    /// method entry's Lua name from the C# delegate's method name, so renaming a wrapper here
    /// renames it in Lua.
    /// </summary>
    public static void reg(System.IntPtr l) {
        // Must run before any addMember call, because those calls add entries to the type table
        // that this leaves on the Lua stack.
        SLua.LuaObject.getTypeTable(l, "CommonAI.Zone.Instance.InstanceZoneObject");
        SLua.LuaObject.addMember(l, Pause);
        SLua.LuaObject.addMember(l, faceTo);
        SLua.LuaObject.addMember(l, setPos);
        SLua.LuaObject.addMember(l, GenSyncInfo);
        SLua.LuaObject.addMember(l, flyTo);
        SLua.LuaObject.addMember(l, flyToTarget);
        SLua.LuaObject.addMember(l, flyToTargetTunning);
        SLua.LuaObject.addMember(l, jumpTo);
        SLua.LuaObject.addMember(l, moveBlockTo);
        SLua.LuaObject.addMember(l, moveBlock);
        SLua.LuaObject.addMember(l, moveImpactTo);
        SLua.LuaObject.addMember(l, moveImpact);
        SLua.LuaObject.addMember(l, moveImpactDistance);
        SLua.LuaObject.addMember(l, moveBypassTo);
        SLua.LuaObject.addMember(l, moveBypass);
        // ActiveObjectCount is the only property registered with the instance flag false, matching
        // its getter, which reads a static value without a receiver.
        SLua.LuaObject.addMember(l,"ActiveObjectCount", get_ActiveObjectCount, null, false);
        SLua.LuaObject.addMember(l,"MinStepSec", get_MinStepSec, null, true);
        SLua.LuaObject.addMember(l,"Templates", get_Templates, null, true);
        SLua.LuaObject.addMember(l,"CurrentSpaceCellNode", get_CurrentSpaceCellNode, null, true);
        SLua.LuaObject.addMember(l,"ID", get_ID, null, true);
        SLua.LuaObject.addMember(l,"Parent", get_Parent, null, true);
        SLua.LuaObject.addMember(l,"IsInZone", get_IsInZone, null, true);
        SLua.LuaObject.addMember(l,"Enable", get_Enable, null, true);
        SLua.LuaObject.addMember(l,"X", get_X, null, true);
        SLua.LuaObject.addMember(l,"Y", get_Y, null, true);
        // Z, Direction and UnitTag are the only properties given a setter. Every other property is
        // registered with null and is read-only from Lua.
        SLua.LuaObject.addMember(l,"Z", get_Z, set_Z, true);
        SLua.LuaObject.addMember(l,"Direction", get_Direction, set_Direction, true);
        SLua.LuaObject.addMember(l,"RandomN", get_RandomN, null, true);
        SLua.LuaObject.addMember(l,"MinStep", get_MinStep, null, true);
        SLua.LuaObject.addMember(l,"PassTimeMS", get_PassTimeMS, null, true);
        SLua.LuaObject.addMember(l,"UnitTag", get_UnitTag, set_UnitTag, true);
        SLua.LuaObject.addMember(l,"IsPaused", get_IsPaused, null, true);
        SLua.LuaObject.addMember(l,"IntersectMap", get_IntersectMap, null, true);
        SLua.LuaObject.addMember(l,"IntersectObj", get_IntersectObj, null, true);
        SLua.LuaObject.addMember(l,"Moveable", get_Moveable, null, true);
        SLua.LuaObject.addMember(l,"BodyBlockSize", get_BodyBlockSize, null, true);
        SLua.LuaObject.addMember(l,"BodyHitSize", get_BodyHitSize, null, true);
        SLua.LuaObject.addMember(l,"BodyHeight", get_BodyHeight, null, true);
        SLua.LuaObject.addMember(l,"ClientVisible", get_ClientVisible, null, true);
        SLua.LuaObject.addMember(l,"SyncPos", get_SyncPos, null, true);
        // Must come after all addMember calls, because it closes the table built above into the
        // type's metatable. Naming GameObject as the parent type lets Lua lookups for members not
        // registered here fall through to GameObject's registered members.
        SLua.LuaObject.createTypeMetatable(l, null, typeof(CommonAI.Zone.Instance.InstanceZoneObject), typeof(CommonAI.Zone.Instance.GameObject));
    }
}
